/*
 * Checks that branch switches nest. Each disposed handle brings back the outer branch. Once all
 * handles are disposed, no branch is current, Name is null and GetId throws AbpException.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;

namespace gardenor.abp.multibranch.tests;

public class CurrentBranchTests
{
    [Fact]
    public void Change_makes_a_branch_current_until_its_handle_puts_back_the_one_before()
    {
        using var application = TestApplication.Start();
        var changer = application.ServiceProvider.GetRequiredService<ICurrentBranch>();
        // A second, separately resolved instance reads the switches made through the first. This
        // works only because both read the same accessor state.
        var currentBranch = application.ServiceProvider.GetRequiredService<ICurrentBranch>();
        var outerId = Guid.NewGuid();
        var innerId = Guid.NewGuid();

        using (changer.Change(outerId, "Lab-A"))
        {
            using (changer.Change(innerId, "Lab-B"))
            {
                Assert.Equal(innerId, currentBranch.GetId());
                Assert.Equal("Lab-B", currentBranch.Name);
            }

            Assert.True(currentBranch.IsAvailable);
            Assert.Equal(outerId, currentBranch.GetId());
            Assert.Equal("Lab-A", currentBranch.Name);
        }

        // The outer handle restores what was current before it, which is no branch at all.
        Assert.False(currentBranch.IsAvailable);
        Assert.Null(currentBranch.Name);
        Assert.Throws<AbpException>(() => currentBranch.GetId());
    }
}
