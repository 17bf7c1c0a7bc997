/*
 * An RPG gripper with no additions, built with an IViewZPG view.
 */
namespace IOLMaster
{
	public class ZPG : RPG
	{
		public ZPG(Master master, IViewZPG view) : base(master, view)
		{
		}

		~ZPG()
		{
		}
	}
}
