/*
 * Single shared INS instance holding the domain-changed event. The panel controller subscribes to
 * it to schedule a redraw.
 */
using System;
using bralania.core;

public class TotemSecretEvents
{
	public readonly Event<EventArgs,System.Object> 
					onChangedTotemSecretDomain = new Event<EventArgs,System.Object> ("ChangedTotemSecretDomain");
    
	public static readonly TotemSecretEvents INS = new TotemSecretEvents ();
}
