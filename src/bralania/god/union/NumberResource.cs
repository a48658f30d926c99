namespace bralania.god.union
{
    /// <summary>
    /// A resource held as a number, with the amount ever gained (ResourcesDTO.number and
    /// addUpNumber); the union contribution is read through it.
    /// </summary>
    public interface NumberResource
    {
        int Number { get; }

        long AddUpNumber { get; }
    }
}
