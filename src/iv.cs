// The demo file, little-endian over a stream.
internal class iv {
	internal global::System.IO.BinaryWriter m_Writer;
	internal global::System.IO.BinaryReader m_Reader;

	/// <summary>
	/// Writer and reader share the stream and its position, so reading what was just written needs
	/// the position moved back first.
	/// </summary>
	internal iv(global::System.IO.Stream stream) {
		m_Writer = new global::System.IO.BinaryWriter(stream);
		m_Reader = new global::System.IO.BinaryReader(stream);
	}

	internal void dsv(byte value) {
		m_Writer.Write(value);
	}

	internal void dsn(short value) {
		m_Writer.Write(value);
	}

	internal void dsw(sbyte value) {
		m_Writer.Write(value);
	}

	internal void dsr(bool value) {
		m_Writer.Write(value);
	}

	/// <summary>
	/// An hj goes out as its 8-byte double, which dsd reads back.
	/// </summary>
	internal void dsu(global::hj value) {
		m_Writer.Write(value.m_Value);
	}

	internal void dsp(int value) {
		m_Writer.Write(value);
	}

	internal void dss(long value) {
		m_Writer.Write(value);
	}

	internal void dsm(float value) {
		m_Writer.Write(value);
	}

	internal void dsq(uint value) {
		m_Writer.Write(value);
	}

	/// <summary>
	/// Null is written as an empty string, so dsg reads it back empty; the text is preceded by its
	/// length.
	/// </summary>
	internal void dsy(string value) {
		m_Writer.Write(value ?? string.Empty);
	}

	/// <summary>
	/// Same 4 bytes as dsq.
	/// </summary>
	internal void dso(uint value) {
		m_Writer.Write(value);
	}

	internal byte dse() {
		return m_Reader.ReadByte();
	}

	internal short drw() {
		return m_Reader.ReadInt16();
	}

	internal sbyte dsf() {
		return m_Reader.ReadSByte();
	}

	internal bool dsa() {
		return m_Reader.ReadBoolean();
	}

	internal global::hj dsd() {
		return new global::hj { m_Value = m_Reader.ReadDouble() };
	}

	internal int dry() {
		return m_Reader.ReadInt32();
	}

	internal float drv() {
		return m_Reader.ReadSingle();
	}

	internal uint drz() {
		return m_Reader.ReadUInt32();
	}

	internal string dsg() {
		return m_Reader.ReadString();
	}

	internal void dps() {
		m_Writer.Flush();
	}

	/// <summary>
	/// Closing the writer closes the stream too, so the reader is unusable after.
	/// </summary>
	internal void Close() {
		m_Writer.Close();
	}
}
