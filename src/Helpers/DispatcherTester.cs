// PLACEHOLDER: replaced by the owner of this file.
using System;
using System.Threading.Tasks;
using TELTATRA.Announcer.Runtime.DataRepository.Models;

namespace TELTATRA.Announcer.WPF.Helpers
{
    public static class DispatcherTester
    {
        public static Task<DispatcherTestResult> TestDispatcherConnection(DispatcherItem item) => throw new NotImplementedException();

        public static void CancelTest() => throw new NotImplementedException();
    }

    public class DispatcherTestResult
    {
        public bool Succeeded { get; set; }

        public string Error { get; set; }
    }
}
