namespace testGridview260203
{
    /// <summary>
    /// One item of RadForm1's grid; each property is bound by the column of the same name.
    /// </summary>
    public class TestClass
    {
        public TestClass(int layerIndex, string name, string description, bool selected)
        {
            LayerIndex = layerIndex;
            Name = name;
            Description = description;
            Selected = selected;
        }

        public int LayerIndex { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Selected { get; set; }
    }
}
