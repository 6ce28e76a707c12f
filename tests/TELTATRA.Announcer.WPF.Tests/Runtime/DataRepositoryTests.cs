/*
 * Exercises the file store behind the repositories: saved data read back through new repository
 * instances, the ModelChanged events that the models raise, and the migration that rewrites an
 * earlier folder layout. Each store test runs inside a TestStore, which points DataStore.Folder at
 * a new temporary folder, so whatever one repository writes is what the next one reads. The
 * ModelChanged test works on plain models and uses no store.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using TELTATRA.Announcer.Runtime.DataRepository;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.Runtime.Migration;
using TELTATRA.Announcer.WPF.DispatcherServiceReference;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.Runtime
{
    public class DataRepositoryTests
    {
        [Fact]
        public void SavedDispatchersAndConditions_ComeBackWhole_FromNewRepositories()
        {
            using (new TestStore())
            {
                var item = new DispatcherItem
                {
                    Name = "North", DispatcherHostAddress = "north.example", DomainUser = @"plant\operator", IsSecure = true,
                    IsConnectionWarningEnable = true, WarningMessage = "Lost", WarningRepeatTime = TimeSpan.FromMinutes(7),
                    IsAnnouncedInActiveAcked = false, IsAnnouncedInActiveUnack = true,
                    IsAnnouncedInInactiveAcked = false, IsAnnouncedInInactiveUnack = true,
                };
                var condition = new AnnouncementCondition { DispatcherId = item.Id, StrategyId = Guid.NewGuid(), MessagePrefix = "Boiler" };
                // The writers and the readers are separate new instances, so the round trip goes
                // through what the repositories persist.
                new DispatcherRepository().Save(new Dispatcher { DispatcherCollection = { item } });
                new SubscriptionRepository().Save(new Subscription { AnnouncementConditions = { condition } });

                var stored = new DispatcherRepository().GetDefault().DispatcherCollection[0];
                var storedCondition = new SubscriptionRepository().GetDefault().AnnouncementConditions[0];

                // Tuples compare element by element, so one assertion covers every scalar field,
                // including the seven-minute TimeSpan.
                Assert.Equal(
                    (item.Id, item.Name, item.DispatcherHostAddress, item.DomainUser, item.IsSecure, item.IsConnectionWarningEnable, item.WarningMessage, item.WarningRepeatTime),
                    (stored.Id, stored.Name, stored.DispatcherHostAddress, stored.DomainUser, stored.IsSecure, stored.IsConnectionWarningEnable, stored.WarningMessage, stored.WarningRepeatTime));
                // The four announce flags alternate false and true, so a swapped pair of flags
                // would fail this comparison.
                Assert.Equal((false, true, false, true),
                    (stored.IsAnnouncedInActiveAcked, stored.IsAnnouncedInActiveUnack, stored.IsAnnouncedInInactiveAcked, stored.IsAnnouncedInInactiveUnack));
                Assert.Equal((condition.Id, condition.DispatcherId, condition.StrategyId, condition.MessagePrefix),
                    (storedCondition.Id, storedCondition.DispatcherId, storedCondition.StrategyId, storedCondition.MessagePrefix));
                // Nothing saved an alarm format, so its repository gives null rather than a
                // default object.
                Assert.Null(new AlarmFormatRepository().GetDefault());
            }
        }

        [Fact]
        public void ModelChanged_FollowsStoredData_AndNotValidationFlagsOrStrategies()
        {
            var changes = 0;
            var item = new DispatcherItem();
            var dispatcher = new Dispatcher();
            dispatcher.ModelChanged += (s, e) => changes++;

            dispatcher.DispatcherCollection.Add(item);
            item.Name = "North";
            item.Strategies.Add(new StrategyDto { Name = "All" });
            // Adding the item counts 1 and renaming it counts 2; adding a strategy raises nothing,
            // which is why the count is 2 and not 3.
            Assert.Equal(2, changes);

            dispatcher.DispatcherCollection.Remove(item);
            item.Name = "South";
            // Removing the item counts 3, and the later rename adds nothing, so a removed item no
            // longer reaches the dispatcher's event.
            Assert.Equal(3, changes);

            dispatcher.DispatcherCollection = new ObservableCollection<DispatcherItem> { item };
            item.Name = "East";
            // Replacing the whole collection counts 4 and renaming the item inside it counts 5, so
            // the new collection is watched as well.
            Assert.Equal(5, changes);

            var condition = new AnnouncementCondition();
            condition.ModelChanged += (s, e) => changes++;
            condition.IsStrategyDuplicated = true;
            condition.IsStrategyIdNotFound = true;
            // These two validation flags are not stored data, so setting them leaves the count at
            // 5.
            Assert.Equal(5, changes);
        }

        [Fact]
        public void Migration_RewritesAnEarlierLayoutOnce_AndLeavesANewFolderAlone()
        {
            using (var store = new TestStore())
            {
                var manager = new MigrationManager();
                manager.Run();
                Assert.False(manager.HasPerformMigration);

                // An earlier layout: model files and no version record.
                File.Delete(DataStore.VersionRecordPath);
                // The file holds only Name, so finding the IsStartedWithWindows element afterwards
                // proves that the file was rewritten and not left in place.
                File.WriteAllText(Path.Combine(store.Folder, "Connectivity.xml"),
                    "<?xml version=\"1.0\"?><Connectivity><Name>Old station</Name></Connectivity>");

                manager.Run();
                Assert.True(manager.HasPerformMigration);
                Assert.True(File.Exists(DataStore.VersionRecordPath));
                Assert.Equal("Old station", new ConnectivityRepository().GetDefault().Name);
                // Rewritten in the current layout, every field written out.
                Assert.Contains("<IsStartedWithWindows>", File.ReadAllText(Path.Combine(store.Folder, "Connectivity.xml")));

                // A new manager stands for the next start; it finds the version record that the
                // migration wrote and does nothing.
                var secondStart = new MigrationManager();
                secondStart.Run();
                Assert.False(secondStart.HasPerformMigration);
            }
        }
    }
}
