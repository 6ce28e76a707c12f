/*
 * Covers the subscription screen, which ties announcement conditions to the dispatchers in the
 * shared DispatchersViewModel.Singleton list and to their strategies. Loaded waits up to ten
 * seconds for the model to be set and IsBusy to clear before the test reads the model. The tests
 * cover fetching strategies from a local dispatcher server, the validation messages and flags, and
 * load, save, delete and cancel.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.WPF.DispatcherServiceReference;
using TELTATRA.Announcer.WPF.Resources;
using TELTATRA.Announcer.WPF.ViewModels;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.ViewModels
{
    public class SubscriptionViewModelTests
    {
        private static SubscriptionViewModel Loaded()
        {
            var viewModel = new SubscriptionViewModel();
            viewModel.Load();
            Assert.True(SpinWait.SpinUntil(() => viewModel.Model != null && !viewModel.IsBusy, 10000));
            return viewModel;
        }

        [Fact]
        public async Task ExecuteLoadStrategies_ListsAllThenTheServersStrategiesByName()
        {
            using (var store = new TestStore())
            using (var viewModel = new SubscriptionViewModel())
            {
                new ConnectivityRepository().Save(new Connectivity());
                var item = new DispatcherItem { DispatcherHostAddress = "localhost" };
                // The dispatcher list is shared through the singleton, so setting its model tells
                // the view model which server to ask.
                DispatchersViewModel.Singleton.Model = new Dispatcher { DispatcherCollection = { item } };
                var file = Path.Combine(store.Folder, "strategies.txt");
                File.WriteAllLines(file, new[] { Guid.NewGuid() + " Pumps", Guid.NewGuid() + " Fire" });

                using (DispatcherServer.DispatcherService.Start("net.tcp://localhost:8733/DispatcherService", file))
                    await viewModel.ExecuteLoadStrategies();
                // The list starts with the all-strategies entry, whose Id is empty, then the
                // server's names sorted: Fire comes before Pumps although the file lists Pumps
                // first.
                Assert.Equal(new[] { Strings.Label_AllStrategies, "Fire", "Pumps" }, item.Strategies.Select(s => s.Name));
                Assert.Equal(Guid.Empty, item.Strategies[0].Id);

                // The server is gone.
                await viewModel.ExecuteLoadStrategies();
                // Without a server the list is reset to the all-strategies entry alone, and
                // nothing from the previous load is kept.
                Assert.Equal(new[] { Strings.Label_AllStrategies }, item.Strategies.Select(s => s.Name));
            }
        }

        [Fact]
        public void ValidateModel_FlagsEachFaultWithItsMessage()
        {
            using (new TestStore())
            using (var viewModel = new SubscriptionViewModel())
            {
                var a = new DispatcherItem();
                var fire = new StrategyDto { Id = Guid.NewGuid(), Name = "Fire" };
                a.Strategies.Add(fire);
                // The brace in the second dispatcher's name checks that the name goes in as a
                // format argument and is shown verbatim.
                DispatchersViewModel.Singleton.Model = new Dispatcher { DispatcherCollection = { a, new DispatcherItem { Name = "B {2}" } } };
                var first = new AnnouncementCondition { DispatcherId = a.Id, StrategyId = fire.Id, MessagePrefix = new string('x', 401) };
                var twice = new AnnouncementCondition { DispatcherId = a.Id, StrategyId = fire.Id };
                var unknown = new AnnouncementCondition { DispatcherId = a.Id, StrategyId = Guid.NewGuid() };

                viewModel.Model = new Subscription { AnnouncementConditions = { first, twice, unknown } };

                // The messages come in this order: the too-long prefix, the unknown strategy, the
                // duplicate pair, and then dispatcher B, which has no condition.
                Assert.Equal(new[]
                {
                    string.Format(Strings.Error_StrategyMessagePrefixLength, "Fire"),
                    string.Format(Strings.Message_CouldNotBeFound, Strings.Label_Strategy),
                    string.Format(Strings.Error_StrategyDuplicated, "Fire"),
                    string.Format(Strings.Error_AtLeastOneSubscriptionForDispatcher, "B {2}")
                }, viewModel.Errors);
                Assert.True(first.IsStrategyDuplicated && twice.IsStrategyDuplicated && !unknown.IsStrategyDuplicated);
                Assert.True(unknown.IsStrategyIdNotFound && !first.IsStrategyIdNotFound);

                viewModel.Model.AnnouncementConditions.Remove(twice);
                // Removing the second condition clears the duplicate flag on the first, so the
                // flags follow changes to the collection.
                Assert.False(first.IsStrategyDuplicated);

                // No server configured: Add gives a condition without one, and validation asks for one.
                DispatchersViewModel.Singleton.Model = new Dispatcher();
                viewModel.Model = new Subscription();
                viewModel.AddCommand.Execute(null);
                Assert.Equal(Guid.Empty, viewModel.Model.AnnouncementConditions.Single().DispatcherId);
                DispatchersViewModel.Singleton.Model.DispatcherCollection = null;
                viewModel.Model.AnnouncementConditions.Clear();
                // With no conditions and no dispatcher list, both rules report, in this order.
                Assert.Equal(new[] { Strings.Error_AtLeastOneSubscription, Strings.Error_DispatcherRequred }, viewModel.Errors);
            }
        }

        [Fact]
        public void Load_GivesAConditionEach_SaveStores_CancelRestores()
        {
            using (new TestStore())
            {
                var dispatcher = new Dispatcher { DispatcherCollection = { new DispatcherItem(), new DispatcherItem() } };
                new DispatcherRepository().Save(dispatcher);
                // Each dispatcher in the singleton's list gets a strategy.
                foreach (var item in DispatchersViewModel.Singleton.Model.DispatcherCollection)
                    item.Strategies.Add(new StrategyDto());

                using (var viewModel = Loaded())
                {
                    // Loading gives one condition per dispatcher, in the order of the dispatchers.
                    Assert.Equal(dispatcher.DispatcherCollection.Select(d => d.Id), viewModel.Model.AnnouncementConditions.Select(c => c.DispatcherId));
                    viewModel.Model.AnnouncementConditions[0].MessagePrefix = "Alarm";
                    viewModel.Save();
                }

                using (var viewModel = Loaded())
                {
                    var conditions = viewModel.Model.AnnouncementConditions;
                    Assert.Equal("Alarm", conditions[0].MessagePrefix);

                    viewModel.DeleteCommand.Execute(conditions[0].Id);
                    Assert.True(viewModel.IsDirty);
                    viewModel.Cancel();
                    // The test waits for IsBusy to clear after Cancel and only then reads the
                    // restored conditions.
                    Assert.True(SpinWait.SpinUntil(() => !viewModel.IsBusy, 10000));
                    // Both conditions are back: the first with its saved prefix and the second
                    // with an empty one.
                    Assert.Equal(new[] { "Alarm", "" }, viewModel.Model.AnnouncementConditions.Select(c => c.MessagePrefix));
                    Assert.False(viewModel.IsDirty);
                }
            }
        }
    }
}
