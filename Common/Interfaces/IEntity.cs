namespace Common.Interfaces;

/// <summary>
/// Entity with an id
/// </summary>
public interface IEntity
{
    /// <summary>
    /// EF Core treats a property named Id as the primary key by convention.
    /// </summary>
    int Id { get; set; }
}
