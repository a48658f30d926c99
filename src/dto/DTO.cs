/*
 * Base for data objects that each report a fixed integer identifier.
 */
namespace dto {
	public abstract class DTO {
		public abstract int DTO_ID {
			get;
		}
	}
}
