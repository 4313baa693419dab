// Stand-in for the maker's licence server, which can't be reached from here. It takes the
// registration and trial requests of the registration dialog and refuses every one, so nothing in
// this project can pass the licence check through it.
namespace hashtray
{
    internal class licenseserver
    {
        /// <summary>Sends a request ("register" or "trial") and returns the server's answer.</summary>
        public string send_request(string request, string email, string password)
        {
            return "The licence server refused the " + request + " request for " + email + ": it can't be reached from this machine.";
        }
    }
}
