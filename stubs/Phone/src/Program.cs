// The phone's console: `Phone --api ADDRESS --data FOLDER`, then one command a line on standard input.
using System;

namespace Handset
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var api = Array.IndexOf(args, "--api");
            var data = Array.IndexOf(args, "--data");
            using (var phone = new Phone(api < 0 ? null : args[api + 1], data < 0 ? "phone-data" : args[data + 1]))
            {
                Console.WriteLine(phone.Screen());
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    Console.WriteLine(phone.Do(line));
                }
            }
        }
    }
}
