/*
 * Checks that the domain context reads and writes real data on the test server. LoadAll calls
 * every Get…Query method on the context by reflection and loads each result. It then pumps the
 * installed dispatcher until the asynchronous loads have been applied. The first test checks the
 * seeded administrator, then adds a row and edits a user, reloads them in a new context and
 * removes the row again. The second test checks that property rules flag bad values at once and
 * block SubmitChanges.
 */
using System.ServiceModel.DomainServices.Client;
using System.Windows;
using System.Windows.Threading;
using WebGarnetra.Web;
using WebMail.Web;
using Xunit;

namespace WebGarnetra.Tests;

/// <summary>Loads and submits through WebMail.Web.ZxbgDomainContext against the server replacement.</summary>
public sealed class DataTests : IClassFixture<ServerFixture>
{
    // The dispatcher is installed in the test: xunit puts its own SynchronizationContext on the thread after the constructor.
    public DataTests(ServerFixture fixture)
    {
        // The Application's Source is a xap path under this fixture's URL, which is the address
        // the client is given for the running server.
        new Application().Host.Source = new Uri(fixture.Url + "ClientBin/WebGarnetra.xap");
    }

    private static ZxbgDomainContext LoadAll()
    {
        var context = new ZxbgDomainContext();
        // Each matching method returns a generic query, so its single type argument closes
        // DomainContext.Load; for example, a query of UserProfile calls Load of UserProfile with
        // that query instance.
        foreach (var query in typeof(ZxbgDomainContext).GetMethods().Where(m => m.Name.StartsWith("Get") && m.Name.EndsWith("Query")))
            typeof(DomainContext).GetMethod("Load").MakeGenericMethod(query.ReturnType.GetGenericArguments())
                .Invoke(context, new[] { query.Invoke(context, null) });
        // Loads complete through the dispatcher, so the sets are empty until it has run idle.
        Dispatcher.Current.RunUntilIdle();
        return context;
    }

    private static void Submit(ZxbgDomainContext context)
    {
        context.SubmitChanges();
        Dispatcher.Current.RunUntilIdle();
    }

    [Fact]
    public void SetsLoadAndChangesPersist()
    {
        // Must come before LoadAll, because both LoadAll and Submit pump Dispatcher.Current.
        Dispatcher.Install();
        var context = LoadAll();
        var admin = Assert.Single(context.Users);
        Assert.Equal(ZxbgDomainService.AdminUserName, admin.UserName);
        // The stored password is encrypted, so the test encrypts the known plain password with the
        // same salt and key and compares the two.
        Assert.Equal(CryptoHelper.Encrypt(ZxbgDomainService.AdminPassword, GlobalState.salt, GlobalState.Password), admin.Password);
        Assert.True(admin.IsActive);
        Assert.Contains(context.UserPermissions, p => p.Name == admin.Permission);
        Assert.Empty(context.DailyAccounts);

        var record = new FileRecord { UserName = "张三", StartTime = new DateTime(2014, 5, 1, 8, 30, 0) };
        context.grswtxes.Add(record);
        admin.MobileNumber = "13800000000";
        Submit(context);
        // The server assigns the Id on submit, so 0 here would mean the insert never came back.
        Assert.NotEqual(0, record.Id);
        Assert.False(context.HasChanges);

        // A new context has nothing cached, so these rows can only come from the server.
        var reloaded = LoadAll();
        var stored = Assert.Single(reloaded.grswtxes);
        Assert.Equal((record.Id, "张三", record.StartTime), (stored.Id, stored.UserName, stored.StartTime));
        Assert.Equal("13800000000", Assert.Single(reloaded.Users).MobileNumber);

        // The first context still tracks the record, so removing it there sends a delete.
        context.grswtxes.Remove(record);
        Submit(context);
        Assert.Empty(LoadAll().grswtxes);
    }

    [Fact]
    public void ValidatePropertyRefusesBrokenRules()
    {
        // A 51-character user name and an empty category code must each raise an error on the
        // named member as soon as they are assigned.
        var user = new WebMail.Web.UserProfile { UserName = new string('a', 51) };
        var category = new FileCategory { CategoryCode = "" };
        Assert.Contains(user.ValidationErrors, r => r.MemberNames.Contains(nameof(WebMail.Web.UserProfile.UserName)));
        Assert.Contains(category.ValidationErrors, r => r.MemberNames.Contains(nameof(FileCategory.CategoryCode)));

        var context = new ZxbgDomainContext();
        context.Users.Add(user);
        // The entity still has errors, so the submit is refused at once, with no dispatcher
        // pumping.
        Assert.Throws<DomainOperationException>(() => context.SubmitChanges());
        user.UserName = "ok";
        Assert.False(user.HasValidationErrors);
    }
}
