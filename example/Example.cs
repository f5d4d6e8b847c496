/*
 * Activates a Product with the first command-line argument as key and prints the static activation
 * result and licensee.
 */
#:project ../src
using System;
using Torvarex.Common;

namespace Torvarex.Common.Example
{
    public class Product : ActivatedObject { }

    public static class Program
    {
        public static void Main(string[] args)
        {
            new Product().ActivationKey = args[0];
            Console.WriteLine("Activated: {0}", ActivatedObject.Activated);
            Console.WriteLine("Licensee: {0}", ActivatedObject.Licensee);
        }
    }
}
