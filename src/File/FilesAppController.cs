/*
 * Exposes a read-only HTTP endpoint that returns a page of file records. It forwards the request
 * input to the injected app service and returns the paged result unchanged.
 */
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.FileSystem.File.App.Dtos;

namespace QuaviNia.XTime.FileSystem.File;

[Area("fileSystem")]
[RemoteService(Name = "FileSystem")]
[Route("api/file-system/app/files")]
[Authorize]
public class FilesAppController : FileSystemController
{
    private readonly IFilesAppService _filesAppService;

    public FilesAppController(IFilesAppService filesAppService)
    {
        _filesAppService = filesAppService;
    }

    /// <summary>
    /// 分页查询数据对象列表
    /// </summary>
    /// <param name="input">分页查询对象</param>
    /// <returns>预载的数据对象列表</returns>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<FilesPageResponseDto>> GetPageAsync(FilesPageRequestDto input)
    {
        return await _filesAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
