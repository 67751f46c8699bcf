/*
 * Runs the stub host's Main on scripted console input and checks the lines it prints. Run swaps
 * the console's reader and writer for in-memory ones, and Main stops once the input runs out.
 */
#region

using System;
using System.IO;
using Resto.Front.Api.FrontHost;
using Xunit;

#endregion

namespace Resto.Front.Api.CustomerTinPlugin.Tests
{
    public class CustomerTinPluginTests
    {
        private static string[] Run(params string[] input)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(string.Join("\n", input)));
            Console.SetOut(output);
            Program.Main();
            return output.ToString().Split(Environment.NewLine);
        }

        [Fact]
        public void TinReachesOnlyItsOrdersChequeAndUnloadingRemovesAll()
        {
            // "Add Tin 1" splits at its last space into button "Add Tin" and order "1", and the
            // next line answers the keyboard prompt. "cheque 2" gets a new order, so it prints
            // none.
            var lines = Run("Add Tin 1", "7707083893", "cheque 1", "cheque 2");
            Assert.Contains("cheque 1: 7707083893", lines);
            Assert.Contains("cheque 2: none", lines);
            Assert.Contains("0 buttons and 0 processors left", lines);
        }

        [Fact]
        public void SecondTinReplacesFirstAndEmptyEntryChangesNothing()
        {
            var lines = Run("Add Tin 1", "7707083893", "Add Tin 1", "500100732259", "Add Tin 1", "", "cheque 1");
            Assert.Contains("cheque 1: 500100732259", lines);
        }
    }
}
