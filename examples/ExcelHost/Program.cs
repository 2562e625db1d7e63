using System;

namespace ExcelHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
        }
    }
}
