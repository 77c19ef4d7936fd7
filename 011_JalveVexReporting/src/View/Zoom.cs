namespace JalveVex.Reporting.View {
/// <summary>
/// Размер и режим масштабирования в предварительном просмотре.
/// </summary>
public struct Zoom {
	/// <summary>
	/// Stored as given with no range check, so zero or negative values pass through.
	/// </summary>
	private float scale;
	private ZoomMode mode;
	///<summary>
	///Определяет размер масштабирования.
	///</summary>
	///<param name="scale">Размер масштабирования.</param>
	///<returns>Структура с параметрами масштабирования.</returns>
	public Zoom(float scale) {
		this.scale = scale;
		// A scale given alone always means ZoomMode.Scale.
		this.mode = ZoomMode.Scale;
	}

	///<summary>
	///Определяет режим масштабирования.
	///</summary>
	///<param name="mode">Режим масштабирования</param>
	///<returns>Структура с параметрами масштабирования.</returns>
	public Zoom(ZoomMode mode) {
		// A mode given alone gets scale 1, but default(Zoom) has scale 0.
		this.scale = 1;
		this.mode = mode;
	}

	///<summary>
	///Определяет режим и размер масштабирования.
	///</summary>
	///<param name="mode">Режим масштабирования</param>
	///<param name="scale">Размер масштабирования.</param>
	///<returns>Структура с параметрами масштабирования.</returns>
	public Zoom(ZoomMode mode, float scale) {
		this.scale = scale;
		this.mode = mode;
	}
	
	///<summary>
	///Возвращает размер масштабирования.
	///</summary>
	public float Scale {
		get {return scale;}
	} 
	
	///<summary>
	///Возвращает режим масштабирования.
	///</summary>
	public ZoomMode Mode {
		get {return mode;} 
	} 
}
}
