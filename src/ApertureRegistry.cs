using System.Collections.Generic;

public sealed class ApertureRegistry {
    private Dictionary<int, Entity3> apertures = new Dictionary<int, Entity3>();

    public ApertureRegistry() {
    }

    /// <summary>
    /// An unknown id returns a new blank shape instead of null; it is not added to the registry.
    /// </summary>
    public Entity3 GetAperture(int id) {
        if (apertures.ContainsKey(id)) {
            return apertures[id];
        }
        return new Entity3();
    }

    /// <summary>
    /// The id comes from EntityId at the time of adding, so set it first. A second shape with the
    /// same id is ignored.
    /// </summary>
    public void AddAperture(Entity3 aperture) {
        if (!apertures.ContainsKey(aperture.EntityId())) {
            apertures.Add(aperture.EntityId(), aperture);
        }
    }

    /// <summary>
    /// A new empty shape drawn with aperture id; making it the current shape selects the aperture.
    /// </summary>
    public BoardShape Get_List_From_Index(int id) {
        return new BoardShape(GetAperture(id));
    }

    public void RemoveAperture(Entity3 aperture) {
        apertures.Remove(aperture.EntityId());
    }

    public void RemoveAperture(int id) {
        apertures.Remove(id);
    }
}
