/*
 * Stores a camera name as a fixed ten-character array padded with spaces, together with a starting
 * block position of -1 and a related control.
 */
using System.Windows.Forms;

namespace sellezo {
	using System;

	/// <summary>
	/// Classe che descrive una camera per la video art
	/// </summary>
	public class sellezoCamera{
		
		internal char [] camname=new char[10]{' ',' ',' ',' ',' ',' ',' ',' ',' ',' '};
		public int initialposblock;
		public Control camnamectrl;
		
		public sellezoCamera(){
			initialposblock=-1;
			for(byte i=0;i<10;i++){
				this.camname[i]=' ';
			}
		}
		/// <summary>
		/// Joins every slot in turn, so the returned string keeps its trailing padding spaces.
		/// </summary>
		public string GetCameraName(){
			string localstring=camname[0].ToString();
			for(int i=1;i<this.camname.Length;i++){
				localstring+=camname[i].ToString();
			}
			return localstring;
		}
		/// <summary>
		/// Blanks all ten slots first, so a shorter name ends in spaces; from the eleventh
		/// character on, the write throws IndexOutOfRangeException.
		/// </summary>
		public void PutCameraName(string name){
			for(byte i=0;i<10;i++){
				camname[i]=' ';
			}
			for(int i=0;i<name.Length;i++){
				camname[i]=name[i];
			}
		}
		public void PutCharCameraName(byte index,char c){
			camname[index] = c;
		}
		public char GetCharCameraName(byte index){
			return camname[index];
		}
		public void InitCameraName(){
			for(byte i=0;i<10;i++){
				this.camname[i]=' ';
			}
		}
	}
}
