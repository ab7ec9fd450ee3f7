/*
 * The app contract only pages through files. The admin contract extends it with select, insert,
 * update and delete by Id, so every admin implementation also pages.
 */
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;
using QuaviNia.XTime.FileSystem.File.App.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.FileSystem.File;

public interface IFilesAppService
{
    Task<PagedResultDto<FilesPageResponseDto>> GetPageAsync(FilesPageRequestDto input);
}

public interface IFilesAdminAppService : IFilesAppService
{
    Task<FilesDto> SelectAsync(Guid id);

    Task<FilesCreateResponseDto> InsertAsync(FilesCreateDto input);

    Task<FilesUpdateResponseDto> UpdateAsync(Guid id, FilesUpdateDto input);

    Task DeleteAsync(Guid id);
}
