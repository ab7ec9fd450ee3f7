/*
 * Name and Size make up every file shape here; FilesDto adds the Id, and the update and response
 * types only rename these shapes.
 */
namespace QuaviNia.XTime.FileSystem.File.Admin.Dtos;

public class FilesCreateDto
{
    public string Name { get; set; }

    public long Size { get; set; }
}

public class FilesUpdateDto : FilesCreateDto
{
}

public class FilesDto : FilesCreateDto
{
    public Guid Id { get; set; }
}

public class FilesCreateResponseDto : FilesDto
{
}

public class FilesUpdateResponseDto : FilesDto
{
}
