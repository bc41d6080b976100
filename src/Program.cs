/*
 * Queries the running Lync client's state once and prints it as a single numeric code on standard
 * output, so callers read the result from that text rather than from the exit code.
 */
namespace LyncClientState {
    using Microsoft.Lync.Model;
    using System;
    using System.IO;

    internal class Program {
        static TextWriter tsw;
        static int runSFBCheck()
        {
            ClientState _SFBState;

            // Starting at 1 with a pre-decrement runs the loop body exactly once: 1 becomes 0 and
            // passes, then -1 ends the loop.
            int attemptsLeft = 1;
            // Stays Invalid when GetClient returns null, so that case prints "-1".
            _SFBState = ClientState.Invalid;
            //***Loop No Service Check Routine*****
            while (--attemptsLeft >= 0)
            {
                try
                {
                    LyncClient lyncClient = LyncClient.GetClient(false);

                    if (lyncClient != null)
                    {
                        _SFBState = lyncClient.State;
                    }
                }
                catch (Exception)
                {

                    // The client could not be reached: "-2" is the whole output.
                    Console.Out.Write("-2");
                    return 0;
                }

            }

            // Matching on the enum name means any state not listed here prints nothing at all.
            switch (_SFBState.ToString())
                    
            {
                case "SignedIn":
                    Console.Out.Write("3"); break;
                case "Initializing":
                    Console.Out.Write("6"); break;
                case "ShuttingDown":
                    Console.Out.Write("5"); break;
                case "SignedOut":
                    Console.Out.Write("1"); break;
                case "SigningIn":
                    Console.Out.Write("2"); break;
                case "SigningOut":
                    Console.Out.Write("4"); break;
                case "Uninitialized":
                    Console.Out.Write("0"); break;
                case "Invalid":
                    Console.Out.Write("-1"); break;
            }
                

            return 0;
        }


        /// <summary>
        /// Command-line arguments are ignored, and the exit code is 0 on every path.
        /// </summary>
        static int Main(string[] args)
        {

            runSFBCheck();

            
            return 0;
        }
    }
}
