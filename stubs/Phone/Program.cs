// The stand-in phone's console (README.md): options start it, each line typed on standard
// input is taken once the app has settled, and the phone turns off at the end of input or when
// the app closes itself.
using System;

namespace Stubs
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var phone = new Phone(Console.Out, args);
            string line;
            while (!phone.Closed && (line = Console.ReadLine()) != null)
                phone.Enter(line);
            return 0;
        }
    }
}
