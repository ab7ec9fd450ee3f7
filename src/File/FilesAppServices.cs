/*
 * Keeps files in an in-memory dictionary that lasts for the process and serves them through two
 * services. The base service pages through the files by name, and the admin service adds lookup,
 * insert, update and delete over the same static store. Insert, update and page results are new
 * objects copied by Map, while SelectAsync hands back the stored object itself.
 */
using System.Collections.Concurrent;
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;
using QuaviNia.XTime.FileSystem.File.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.FileSystem.File;

public class FilesAppService : IFilesAppService, ITransientDependency
{
    /// <summary>
    /// Static, so every transient instance of both services shares this one store, and restarting
    /// the process empties it.
    /// </summary>
    protected static readonly ConcurrentDictionary<Guid, FilesDto> Files = new();

    public Task<PagedResultDto<FilesPageResponseDto>> GetPageAsync(FilesPageRequestDto input)
    {
        return Task.FromResult(new PagedResultDto<FilesPageResponseDto>
        {
            TotalCount = Files.Count,
            Items = Files.Values.OrderBy(f => f.Name).Skip(input.SkipCount).Take(input.MaxResultCount)
                .Select(Map<FilesPageResponseDto>).ToList()
        });
    }

    protected static T Map<T>(FilesDto file) where T : FilesDto, new()
    {
        return new T { Id = file.Id, Name = file.Name, Size = file.Size };
    }
}

public class FilesAdminAppService : FilesAppService, IFilesAdminAppService
{
    public Task<FilesDto> SelectAsync(Guid id)
    {
        return Task.FromResult(Files.GetValueOrDefault(id));
    }

    public Task<FilesCreateResponseDto> InsertAsync(FilesCreateDto input)
    {
        var file = new FilesDto { Id = Guid.NewGuid(), Name = input.Name, Size = input.Size };
        Files[file.Id] = file;
        return Task.FromResult(Map<FilesCreateResponseDto>(file));
    }

    public Task<FilesUpdateResponseDto> UpdateAsync(Guid id, FilesUpdateDto input)
    {
        if (!Files.TryGetValue(id, out var file))
        {
            // An unknown id gives null rather than an exception.
            return Task.FromResult<FilesUpdateResponseDto>(null);
        }

        // Changes the stored object in place, so the next page or select shows the new values.
        file.Name = input.Name;
        file.Size = input.Size;
        return Task.FromResult(Map<FilesUpdateResponseDto>(file));
    }

    public Task DeleteAsync(Guid id)
    {
        // Removing an id that is not stored does nothing.
        Files.TryRemove(id, out _);
        return Task.CompletedTask;
    }
}
