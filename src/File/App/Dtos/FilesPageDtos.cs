/*
 * A page request starts at item zero and takes ten items unless told otherwise; each page item
 * carries FilesDto's fields.
 */
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;

namespace QuaviNia.XTime.FileSystem.File.App.Dtos;

public class FilesPageRequestDto
{
    public int SkipCount { get; set; }

    public int MaxResultCount { get; set; } = 10;
}

public class FilesPageResponseDto : FilesDto
{
}
