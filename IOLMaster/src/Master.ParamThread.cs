/*
 * Runs the background loop that turns queued ISDU requests into GETPARAM and SETPARAM commands,
 * one at a time. ParamRead and ParamWrite add to paramQueue, and the loop takes each request and
 * waits on paramFinished before sending. Master.ParamFinished sets that event, and __ODActive
 * resets the busy flags and sets it too whenever acyclic communication starts or stops. Dispose
 * ends the loop through paramThreadExit.
 */
using System;
using System.Threading;

namespace IOLMaster
{
	public partial class Master
    {
        /// <summary>
        /// The body is empty, so every Log call in Master produces no output, though its arguments,
        /// such as concatenated strings, are still built.
        /// </summary>
        private void Log(string str, params object[] args)
        {
        }

        // Send a command to the IOL master
		private void __Send(string str)
		{
			// All commands to the master are plain text passed straight to the connection; no
			// connection state is checked here.
			connection.Send(str);
        }

        private void __ParamThread()
        {
            Log("Entering thread");
            while(!paramThreadExit)
            {
                ISDURequest request;
                request.write = false;
                request.idx = 0;
                request.subidx = 0;
                request.data = null;

                bool flag;

                try
                {
                    // A zero timeout makes TryTake return at once, so the loop polls and can
                    // notice paramThreadExit; any exception counts as an empty queue.
                    flag = paramQueue.TryTake(out request, 0);
                }
                catch(Exception)
			    {
				    flag = false;
			    }

                if (flag)
                {
                    // Without active acyclic communication the request is dropped and never sent.
                    if(odActive == true)
                    {
						Log("Item received, waiting for last command to finish");
						try
						{
							// paramFinished is an AutoResetEvent created signalled, so the first
							// request passes at once and each successful wait consumes the signal
							// until it is set again. After 5000 ms the request is discarded, not
							// re-queued.
							flag = paramFinished.WaitOne(5000);
							if (flag == false)
								Log("Wait failed (timed out?)");
						}
						catch (Exception ex)
						{
							Log("Exception on wait for read to complete: " + ex.ToString());
							flag = false;
						}
						
						if(flag == true)
						{
							// Stays true until ParamFinished or __ODActive clears it, which keeps
							// ParamIdle returning false meanwhile.
							paramIOActive = true;
						    Log("Unblocked. Sending new request.");

							string str;

							if (request.write == false)
							{
								// Index and subindex are written in decimal: a read of index 96,
								// subindex 1 becomes GETPARAM(96,1).
								str = String.Format("GETPARAM({0},{1})", request.idx, request.subidx);
							}
							else
							{
								// All bytes but the last get a trailing comma, and the last closes
								// the list: index 96, subindex 1, data {0x04,0xE2} becomes
								// SETPARAM(96,1,[04,E2]).
								str = String.Format("SETPARAM({0},{1},[", request.idx, request.subidx);
								for (int i = 0; i < request.data.Length - 1; i++)
								{
									str += String.Format("{0:X2},", request.data[i]);
								}
								str += String.Format("{0:X2}])", request.data[request.data.Length - 1]);
							}
							__Send(str);
						}
                    }
                    else
                    {
						Log("OD not active, dumping request");
					}
                }
                else
                {
                    // An empty queue clears paramQueueActive so ParamIdle can report idle; the 10
                    // ms sleep sets the polling rate.
                    paramQueueActive = false;
                    Thread.Sleep(10);
                }
			}
            Log("Leaving thread");
        }

        // If the state of the OD communication changes, reset the param thread
        private void __ODActive(bool active)
        {
            // If comm active, switch to idle
            if(odActive == true && active == false)
            {
                odActive = false;
                paramIOActive = false;
                paramQueueActive = false;
                paramFinished.Set();
            }
            // If comm idle, switch to active
            else if(odActive == false && active == true)
            {
                odActive = true;
                paramIOActive = false;
                paramQueueActive = false;
                paramFinished.Set();
            }
        }
    }
}
