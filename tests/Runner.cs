/*
 * Finds the fixture classes by reflection in name order and makes one instance per fixture, shared
 * by all of its tests. It runs the fixture's one-time setup once, then its per-test setup before
 * each test, tallying passes and failures for the exit code.
 */
using System;
using System.Linq;
using System.Reflection;
using NUnit.Framework;

namespace Tests
{
    // Runs every [Test] method of the [TestFixture] classes here and ends with the pass/fail count.
    public static class Runner
    {
        [STAThread]
        public static int Main(string[] args)
        {
            int ok = 0, bad = 0;
            foreach (Type t in typeof(Runner).Assembly.GetTypes().Where(x => x.GetCustomAttribute<TestFixtureAttribute>() != null).OrderBy(x => x.Name))
            {
                object fx = Activator.CreateInstance(t);
                // Only the first public method marked [SetUp] is used, and it is invoked with no
                // arguments.
                MethodInfo setup = t.GetMethods().FirstOrDefault(m => m.GetCustomAttribute<SetUpAttribute>() != null);
                MethodInfo once = t.GetMethods().FirstOrDefault(m => m.GetCustomAttribute<OneTimeSetUpAttribute>() != null);
                if (once != null) once.Invoke(fx, null);
                foreach (MethodInfo m in t.GetMethods().Where(m => m.GetCustomAttribute<TestAttribute>() != null).OrderBy(m => m.Name))
                {
                    string name = t.Name + "." + m.Name;
                    // With arguments, a test runs only if its full name contains one of them, so
                    // "Parser" selects "ParserTests.Empty".
                    if (args.Length > 0 && !args.Any(a => name.Contains(a))) continue;
                    try
                    {
                        if (setup != null) setup.Invoke(fx, null);
                        m.Invoke(fx, null);
                        ok++;
                        Console.WriteLine("PASS " + name);
                    }
                    catch (TargetInvocationException e)
                    {
                        // Exceptions from setup or the test arrive wrapped, so the inner exception
                        // holds the real message.
                        bad++;
                        Console.WriteLine("FAIL " + name + ": " + e.InnerException.Message);
                        if (Environment.GetEnvironmentVariable("TEST_TRACE") != null) Console.WriteLine(e.InnerException);
                    }
                }
            }
            Console.WriteLine("Passed: " + ok + ", Failed: " + bad);
            // A filter that matches no tests also exits with 1.
            return bad == 0 && ok > 0 ? 0 : 1;
        }
    }
}
