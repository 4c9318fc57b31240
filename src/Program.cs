/*
 * Reads positional command-line arguments into a msg2NG, calls SendMessage once, and prints and
 * returns whether it succeeded.
 */
using System;

namespace bulkClient
{
    class Program
    {
        static int Main(string[] args)
        {
            msg2NG msg = new msg2NG();
            // Needs at least six arguments; fewer throw IndexOutOfRangeException before anything
            // is sent.
            msg.NGip = args[0];
            msg.NGport = args[1];
            msg.NGusername = args[2];
            msg.NGpassword = args[3];
            msg.Recipient = args[4];
            msg.Message = args[5];
            // A seventh argument is optional and becomes an empty string when absent.
            msg.Sendondate = args.Length > 6 ? args[6] : string.Empty;

            bool sent = msg.SendMessage();
            Console.WriteLine(sent ? "Message sent" : "Message not sent");
            // Exit code 0 means sent, 1 means not sent.
            return sent ? 0 : 1;
        }
    }
}
