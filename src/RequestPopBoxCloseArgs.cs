/// <summary>
/// Holds one integer id, set only when built by the constructor or Create, and read back through
/// ID.
/// </summary>
public class RequestPopBoxCloseArgs
{
    private int id;

    public RequestPopBoxCloseArgs( int id )
    {
        this.id = id;
    }

    public static RequestPopBoxCloseArgs Create( int id )
    {
        return new RequestPopBoxCloseArgs( id );
    }

    public int ID { get { return this.id; } }
}
