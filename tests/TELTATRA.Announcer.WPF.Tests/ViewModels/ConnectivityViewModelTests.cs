/*
 * Covers the station screen, which edits the connectivity record together with the dispatcher list
 * through its Dispatcher view model. The tests check the defaults of a new store, each validation
 * message, save and cancel across both models, and the start-with-Windows entry. The registry test
 * works on the current user's Run key and deletes the key afterwards only if the test created it.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.WPF.Resources;
using TELTATRA.Announcer.WPF.ViewModels;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.ViewModels
{
    public class ConnectivityViewModelTests
    {
        [Fact]
        public void ANewStore_GivesTheDefaults_WhichOnlyTheFirstNewDispatcherGets()
        {
            using (new TestStore())
            using (var vm = new ConnectivityViewModel())
            {
                vm.Load();
                var dispatchers = vm.Dispatcher;

                // The default name joins the machine name and the localized Announcer string with
                // one space.
                Assert.Equal($"{Environment.MachineName} {Strings.Announcer}", vm.Model.Name);
                Assert.Equal("en-US", vm.Model.CurrentCultureCode);
                Assert.True(vm.Model.IsStartedWithWindows);
                Assert.Equal("localhost", dispatchers.Model.DispatcherCollection.Single().DispatcherHostAddress);
                Assert.True(vm.CanSave);

                // A dispatcher created while the list already holds one comes with an empty host,
                // name and user; concatenating them checks all three at once.
                var second = dispatchers.GetNewDispatcher();
                Assert.Equal("", second.DispatcherHostAddress + second.Name + second.DomainUser);
                dispatchers.Model.DispatcherCollection.Clear();
                // Only an empty list makes the new dispatcher get localhost as its host and the
                // machine name as its name.
                var first = dispatchers.GetNewDispatcher();
                Assert.Equal("localhost", first.DispatcherHostAddress);
                Assert.Equal(Environment.MachineName, first.Name);
            }
        }

        [Fact]
        public void ValidateModel_GivesEachRuleItsMessage_AndSaveThenStoresNothing()
        {
            using (new TestStore())
            using (var vm = new ConnectivityViewModel())
            {
                vm.Load();
                var item = vm.Dispatcher.Model.DispatcherCollection[0];

                vm.Model.Name = "";
                Assert.Equal(new[] { Strings.Error_ConnectionNameEmpty }, vm.Errors);
                // 200 characters is the longest accepted name: 201 gives the length error and 200
                // passes.
                vm.Model.Name = new string('x', 201);
                Assert.Equal(new[] { Strings.Error_ConnectionNameLength }, vm.Errors);
                vm.Model.Name = new string('x', 200);
                // With three of the four announce flags off, one alarm state is still announced,
                // so there is no error until the fourth flag goes off.
                item.IsAnnouncedInActiveAcked = item.IsAnnouncedInActiveUnack = item.IsAnnouncedInInactiveAcked = false;
                Assert.Empty(vm.Errors);
                item.IsAnnouncedInInactiveUnack = false;
                Assert.Equal(new[] { Strings.Error_AlarmStateToAnnounce }, vm.Errors);
                vm.Dispatcher.Model.DispatcherCollection.Clear();
                Assert.Equal(new[] { Strings.Error_DispatcherRequred }, vm.Errors);
                vm.Model.Name = null;
                vm.Dispatcher.Model.DispatcherCollection = null;
                // ValidateModel is run explicitly here; with both the name and the list null it
                // gives the name message first and then the dispatcher message.
                vm.ValidateModel();
                Assert.Equal(new[] { Strings.Error_ConnectionNameEmpty, Strings.Error_DispatcherRequred }, vm.Errors);

                vm.Save();
                Assert.Null(new ConnectivityRepository().GetDefault());
            }
        }

        [Fact]
        public void Save_StoresStationAndDispatchers_AndCancelBringsThemBack()
        {
            using (new TestStore())
            using (var vm = new ConnectivityViewModel())
            {
                vm.Load();
                vm.Model.Name = "Station";
                vm.Dispatcher.Model.DispatcherCollection[0].Name = "Dispatcher";
                vm.Save();
                Assert.False(vm.IsDirty);
                Assert.Equal("Station", new ConnectivityRepository().GetDefault().Name);
                Assert.Equal("Dispatcher", new DispatcherRepository().GetDefault().DispatcherCollection.Single().Name);

                vm.Model.Name = "Other";
                vm.Dispatcher.Model.DispatcherCollection.Clear();
                // Cancel brings back the saved station name and the dispatcher list that was
                // cleared after the save.
                vm.Cancel();
                Assert.False(vm.IsDirty);
                Assert.Equal("Station", vm.Model.Name);
                Assert.Equal("Dispatcher", vm.Dispatcher.Model.DispatcherCollection.Single().Name);
            }
        }

        [Fact]
        public void SetStartupWithWindows_WritesTheRunValue_AndRemovesIt()
        {
            // Windows always has the Run key; a new Mono registry lacks it, and is left so.
            const string runKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            // Records whether the Run key already existed, so that the cleanup deletes the key
            // only if this test created it.
            var existed = Registry.CurrentUser.OpenSubKey(runKey) != null;
            Registry.CurrentUser.CreateSubKey(runKey).Dispose();
            using (new TestStore())
            using (var vm = new ConnectivityViewModel())
            {
                vm.Load();
                using (var run = Registry.CurrentUser.OpenSubKey(runKey))
                    Assert.Equal($"\"{typeof(ConnectivityViewModel).Assembly.Location}\" background", run.GetValue(Strings.Title));
                vm.Model.IsStartedWithWindows = false;
                vm.SetStartupWithWindows();
                using (var run = Registry.CurrentUser.OpenSubKey(runKey))
                    Assert.Null(run.GetValue(Strings.Title));
            }

            if (!existed) Registry.CurrentUser.DeleteSubKeyTree(runKey);
        }
    }
}
