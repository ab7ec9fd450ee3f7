/*
 * Starts the app in memory and sends "User" headers whose permissions are prefixed with
 * FileSystem.Admin.Files. One test runs admin create, update, select, paging and delete, then
 * reads the app page; the other checks the 401 and 403 responses. Both share the process-wide file
 * store, so the page counts in the first test assume no other files exist. The second test adds
 * none, because its posts are refused.
 */
using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;
using Xunit;
using Page = Volo.Abp.Application.Dtos.PagedResultDto<QuaviNia.XTime.FileSystem.File.App.Dtos.FilesPageResponseDto>;

namespace QuaviNia.XTime.FileSystem.Tests;

public class FilesControllerTests : IClassFixture<WebApplicationFactory<Program>>
{
    private const string Admin = "api/file-system/admin/files";
    private readonly WebApplicationFactory<Program> _factory;

    public FilesControllerTests(WebApplicationFactory<Program> factory)
    {
        _factory = factory;
    }

    private HttpClient Client(params string[] permissions)
    {
        var client = _factory.CreateClient();
        // For example, Client("", ".Create") sends "User FileSystem.Admin.Files
        // FileSystem.Admin.Files.Create". Client() sends "User " with no prefixed permissions.
        client.DefaultRequestHeaders.Add("Authorization", "User " + string.Join(' ', permissions.Select(p => "FileSystem.Admin.Files" + p)));
        return client;
    }

    private static async Task<FilesDto> Read(Task<HttpResponseMessage> response)
    {
        return await (await response).Content.ReadFromJsonAsync<FilesDto>();
    }

    [Fact]
    public async Task Jobs_RunOverHttp()
    {
        var client = Client("", ".Create", ".Update", ".Delete");
        var c = await Read(client.PostAsJsonAsync(Admin, new { Name = "c", Size = 3 }));
        // No Size is sent, so this file's size binds to 0.
        var a = await Read(client.PostAsJsonAsync(Admin, new { Name = "a" }));
        Assert.Equal(5, (await Read(client.PutAsJsonAsync($"{Admin}/{c.Id}", new { Name = "b", Size = 5 }))).Size);
        Assert.Equal("b", (await client.GetFromJsonAsync<FilesDto>($"{Admin}/{c.Id}")).Name);
        // An unknown id makes UpdateAsync return null, which arrives as 204 with no body.
        Assert.Equal(HttpStatusCode.NoContent, (await client.PutAsJsonAsync($"{Admin}/{Guid.NewGuid()}", new { })).StatusCode);
        var page = await client.GetFromJsonAsync<Page>($"{Admin}/page?SkipCount=1&MaxResultCount=1");
        // The files are sorted as a then b (c renamed), so skipping one leaves c, out of two in
        // total.
        Assert.Equal((2L, c.Id), (page.TotalCount, Assert.Single(page.Items).Id));
        (await client.DeleteAsync($"{Admin}/{a.Id}")).EnsureSuccessStatusCode();
        // The deleted file is no longer found, so the null result arrives as 204.
        Assert.Equal(HttpStatusCode.NoContent, (await client.GetAsync($"{Admin}/{a.Id}")).StatusCode);
        // The app page needs no admin permission and, after a is deleted, holds only b.
        Assert.Equal("b", Assert.Single((await Client().GetFromJsonAsync<Page>("api/file-system/app/files/page")).Items).Name);
    }

    [Fact]
    public async Task SignIn_NeedsClassAndActionPolicies()
    {
        // Without an Authorization header, authentication finds no user, so the result is 401.
        Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.CreateClient().GetAsync($"{Admin}/page")).StatusCode);
        // The class-level permission alone, without .Create, is refused with 403.
        Assert.Equal(HttpStatusCode.Forbidden, (await Client("").PostAsJsonAsync(Admin, new { })).StatusCode);
        // .Create without the class-level permission is refused too.
        Assert.Equal(HttpStatusCode.Forbidden, (await Client(".Create").PostAsJsonAsync(Admin, new { })).StatusCode);
    }
}
