/*
 * Stands in for the host accounting program, which is not part of this project: loads the plug-in
 * DLL, creates each class in it that implements ConvertPluginInterface, prints its ConverterName
 * and hands it the journal XML. Usage: Example <plug-in DLL> <journal XML>
 */
using System;
using System.Reflection;
using System.Xml;

namespace ZENRELOR
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(args[1]);
            foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes())
            {
                if (type.IsClass && typeof(ConvertPluginInterface).IsAssignableFrom(type))
                {
                    ConvertPluginInterface plugin = (ConvertPluginInterface)Activator.CreateInstance(type);
                    Console.WriteLine(plugin.ConverterName);
                    plugin.Convert(doc);
                }
            }
        }
    }
}
