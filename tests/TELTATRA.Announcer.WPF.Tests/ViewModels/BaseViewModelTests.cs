/*
 * Checks, through the dispatcher screen, how IsDirty, Errors, HasErrors and CanSave follow edits
 * to the model and raise change notifications. It also checks that Save writes and raises
 * ModelSaved only when the model has no errors.
 */
using System.Collections.Generic;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.WPF.Resources;
using TELTATRA.Announcer.WPF.ViewModels;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.ViewModels
{
    public class BaseViewModelTests
    {
        [Fact]
        public void DirtyErrorsAndCanSave_FollowTheModel_AndSaveWaitsForNoErrors()
        {
            using (new TestStore())
            using (var viewModel = new DispatchersViewModel())
            {
                var changed = new List<string>();
                var saved = 0;
                viewModel.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
                viewModel.ModelSaved += (s, e) => saved++;

                // A new store's default is unsaved and valid.
                var item = viewModel.Model.DispatcherCollection[0];
                Assert.True(viewModel.IsDirty);
                Assert.True(viewModel.CanSave);

                // Removing the only dispatcher breaks the rule that one is required, and both
                // HasErrors and CanSave are announced.
                viewModel.Model.DispatcherCollection.Remove(item);
                Assert.Equal(new[] { Strings.Error_DispatcherRequred }, viewModel.Errors);
                Assert.True(viewModel.HasErrors);
                Assert.False(viewModel.CanSave);
                Assert.Contains(nameof(viewModel.HasErrors), changed);
                Assert.Contains(nameof(viewModel.CanSave), changed);

                // The error blocks the save: nothing is written, and the saved count stays 0.
                viewModel.Save();
                Assert.Null(new DispatcherRepository().GetDefault());
                Assert.Equal(0, saved);

                viewModel.Model.DispatcherCollection.Add(item);
                Assert.True(viewModel.CanSave);
                viewModel.Save();
                Assert.False(viewModel.IsDirty);
                // After the save the model matches the store, so it is neither dirty nor saveable
                // until it is edited again.
                Assert.False(viewModel.CanSave);
                Assert.Equal(1, saved);
                Assert.Equal(item.Id, new DispatcherRepository().GetDefault().DispatcherCollection[0].Id);
            }
        }
    }
}
