/*
 * Runs Example.Program.Main with console output captured and checks the exact lines printed,
 * expecting both children to go to Clan Bel.
 */
using System;
using System.IO;
using Xunit;

namespace OrphansAdoption.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void ChildrenOfADestroyedClanGoToTheClosestFriend()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Example.Program.Main();
            Assert.Equal("The Clan Dey was destroyed!\nIda has been adopted by Clan Bel\nIvo has been adopted by Clan Bel\n", output.ToString());
        }
    }
}
