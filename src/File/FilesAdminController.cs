/*
 * Exposes admin HTTP endpoints for file records under api/file-system/admin/files. Each action
 * passes its route id and bound input to the injected admin app service and returns that service's
 * result unchanged. Every request must pass the class-level admin policy, and create, update and
 * delete must also pass their own narrower policy.
 */
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;
using QuaviNia.XTime.FileSystem.File.App.Dtos;

namespace QuaviNia.XTime.FileSystem.File;

/// <summary>
/// The class policy and an action policy both apply, so a create call succeeds only if the caller
/// satisfies both FileSystem.Admin.Files and FileSystem.Admin.Files.Create.
/// </summary>
[Area("fileSystem")]
[RemoteService(Name = "FileSystem")]
[Route("api/file-system/admin/files")]
[Authorize("FileSystem.Admin.Files")]
public class FilesAdminController : FileSystemController
{
    /// <summary>
    /// Set once through constructor injection and used by every action; the controller keeps no
    /// other state.
    /// </summary>
    private readonly IFilesAdminAppService _filesAdminAppService;

    public FilesAdminController(IFilesAdminAppService filesAdminAppService)
    {
        _filesAdminAppService = filesAdminAppService;
    }

    /// <summary>
    /// 查询单个数据对象
    /// </summary>
    /// <param name="id">数据对象ID</param>
    /// <returns>预载的数据对象</returns>
    [HttpGet]
    [Route("{id}")]
    public async Task<FilesDto> SelectAsync(Guid id)
    {
        return await _filesAdminAppService.SelectAsync(id).ConfigureAwait(false);
    }

    /// <summary>
    /// 创建单个数据对象
    /// </summary>
    /// <param name="input">创建对象</param>
    /// <returns>创建对象结果</returns>
    [HttpPost]
    [Authorize("FileSystem.Admin.Files.Create")]
    public async Task<FilesCreateResponseDto> InsertAsync(FilesCreateDto input)
    {
        return await _filesAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// 更新单个数据对象
    /// </summary>
    /// <param name="id">数据对象ID</param>
    /// <param name="input">更新对象</param>
    /// <returns>更新对象结果</returns>
    [HttpPut]
    [Route("{id}")]
    [Authorize("FileSystem.Admin.Files.Update")]
    public async Task<FilesUpdateResponseDto> UpdateAsync(Guid id, FilesUpdateDto input)
    {
        return await _filesAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    /// <summary>
    /// 删除单个数据对象
    /// </summary>
    /// <param name="id">数据对象ID</param>    
    [HttpDelete]
    [Route("{id}")]
    [Authorize("FileSystem.Admin.Files.Delete")]
    public async Task DeleteAsync(Guid id)
    {
        await _filesAdminAppService.DeleteAsync(id).ConfigureAwait(false);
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
        // The literal page segment is matched ahead of the {id} parameter route, so GET .../page
        // reaches this action rather than SelectAsync.
        return await _filesAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
