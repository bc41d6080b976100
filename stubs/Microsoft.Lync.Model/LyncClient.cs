// Stand-in for the chat client's SDK, which drives a desktop client on Windows. The running
// client's state is the ClientState name in the environment variable LYNC_CLIENT_STATE.
namespace Microsoft.Lync.Model {
    using System;

    public enum ClientState { Invalid = -1, Uninitialized = 0, SignedOut = 1, SigningIn = 2, SignedIn = 3, SigningOut = 4, ShuttingDown = 5, Initializing = 6 }

    public class LyncClient {
        public ClientState State { get; private set; }

        // Throws when no client is running: the variable is unset or names no state.
        public static LyncClient GetClient(bool sideBySide)
        {
            string name = Environment.GetEnvironmentVariable("LYNC_CLIENT_STATE");
            if (name == null || !Enum.IsDefined(typeof(ClientState), name))
                throw new InvalidOperationException("No client is running.");
            return new LyncClient { State = (ClientState)Enum.Parse(typeof(ClientState), name) };
        }
    }
}
