/*
 * Maps joystick devices, axes and buttons to driving controls and reads their live values from the
 * DirectInput object given to the constructor. Each control is stored as a device index plus an
 * axis or button index. getValue turns an axis index into one field of a device's state, and the
 * pedal getters rescale that raw value between a stored min and max into 0..1. The button getters
 * check the device index against the device list and the button index against 0..127 before
 * reading. loadFromFile fills the fields from an INI file and save writes them back in the same
 * sections and keys, so the two must change together.
 */
using System;
using telraTix;
using GalvoFen.Utils;
using System.IO;
using System.Globalization;

namespace netKar_PRO_NT
{
	class ControllerSetting
	{
		public bool hasChanged;
		public int shifterJoy;
		/// <summary>
		/// Seven entries, each a button number on the shifterJoy device; getShifterButton looks
		/// them up by position 0..6.
		/// </summary>
		public int[] shifterButtons = new int[7];

		public int steerJoy;
        public int steerAxis;

		public int gasJoy;
		public int gasAxis = 1;

		public int brakeJoy;
		public int brakeAxis = 5;

		public int clutchJoy;
		public int clutchAxis = 7;

		/// <summary>
		/// Min above max inverts the axis: (v-1)/(-1-1) maps raw 1 to 0 and raw -1 to 1.
		/// </summary>
		public float gasMin = 1;
		public float gasMax = -1;

		public float brakeMin = 1;
		public float brakeMax = -1;

		public float clutchMin = 1;
		public float clutchMax = -1;

		public int gearUpJoy;
		public int gearUpButton = 5;

		public int gearDnJoy;
		public int gearDnButton = 4;

		public int lookLeftJoy;
		public int lookLeftButton = 7;

		public int lookRightJoy;
		public int lookRightButton = 6;

		public int brakeBiasUpJoy;
		public int brakeBiasUpButton = 1;

		public int brakeBiasDnJoy;
		/// <summary>
		/// A negative button number makes the matching getter return false, so this control starts
		/// unbound.
		/// </summary>
		public int brakeBiasDnButton = -1;

		/// <summary>
		/// Device index -1 fails the range check in getStarter, so the starter is off until loaded;
		/// hbJoy below works the same way.
		/// </summary>
		public int starterJoy = -1;
		public int starterButton;

		public int hbJoy = -1;
		public int hbButton;

		public float linearity = 1;
		public bool useLinearBrake;

		public int steerLock = 400;

		/// <summary>
		/// Every getter reads devices and their state through this shared object; nothing here
		/// checks it for null.
		/// </summary>
		DirectInput directInput;
		
		/// <summary>
		/// Returns 0 when joy is outside the device list, for axis -1 or any axis outside 0..7, and
		/// when reading the state throws; axes 0..7 select px, py, pz, rx, ry, rz, sl0, sl1 in that
		/// order.
		/// </summary>
		public float getValue( int joy, int axis ) {
			if( joy >= directInput.devices.Count || joy < 0 ) {
				return 0;
			}

            // Any exception from reading the device state becomes 0 instead of reaching the
            // caller.
            try
            {
                switch (axis)
                {
                    case -1:
                        return 0;
                    case 0:
                        return directInput.devices[joy].state.px;
                    case 1:
                        return directInput.devices[joy].state.py;
                    case 2:
                        return directInput.devices[joy].state.pz;
                    case 3:
                        return directInput.devices[joy].state.rx;
                    case 4:
                        return directInput.devices[joy].state.ry;
                    case 5:
                        return directInput.devices[joy].state.rz;
                    case 6:
                        return directInput.devices[joy].state.sl0;
                    case 7:
                        return directInput.devices[joy].state.sl1;
                }
            }
            catch (Exception)
            {
                return 0;
            }
			return 0;
		}


		public ControllerSetting( DirectInput di ) {
			directInput = di;

			//default shifter buttons
			shifterButtons[0] = 0;
			shifterButtons[1] = 8;
			shifterButtons[2] = 9;
			shifterButtons[3] = 10;
			shifterButtons[4] = 11;
			shifterButtons[5] = 12;
			shifterButtons[6] = 13;
		}

		/// <summary>
		/// Checks min before max, so if min exceeds max the result is always max.
		/// </summary>
		public float clamp(float v, float min, float max) {
			if( v < min ) v = min;
			if( v > max ) v = max;
			return v;
		}

		public float getSteer() {
			// Steering gets no min/max calibration, unlike the pedals; linearity and steerLock are
			// not applied here either.
			return clamp(getValue(steerJoy, steerAxis), -1f, 1f );
		}

		public float getGas() {
			// Equal min and max would divide by zero, so the pedal then reads 0.
			if( gasMin != gasMax ) {
				float v = getValue( gasJoy, gasAxis );
				// Example with defaults min 1 and max -1: raw 0 gives (0-1)/(-2) = 0.5, and raw
				// values past either end are clamped into 0..1.
				return clamp((v-gasMin)/(gasMax-gasMin), 0f, 1f);
			}
			return 0;
		}

		public float getBrake() {
			if( brakeMin != brakeMax ) {
				float v = getValue( brakeJoy, brakeAxis );
				return clamp((v-brakeMin)/(brakeMax-brakeMin), 0f, 1f);
			}
			return 0;
		}

		public float getClutch() {
			// A negative axis means no clutch is bound; returns 0 without reading any device.
			if( clutchAxis < 0 ) return 0;

			if( clutchMin != clutchMax ) {
				float v = getValue( clutchJoy, clutchAxis );
				return clamp((v-clutchMin)/(clutchMax-clutchMin), 0f, 1f);
			}
			return 0;
		}

		public bool getHandbrake() {

			if( hbJoy >= directInput.devices.Count || hbJoy < 0 ) {
				return false;
			}

			// The && chain stops before indexing buttons when hbButton is outside 0..127.
			return hbButton >= 0 && hbButton < 128 && directInput.devices[hbJoy].state.buttons[hbButton];
		}


		public bool getStarter() {

			if( starterJoy >= directInput.devices.Count || starterJoy < 0 ) {
				return false;
			}

			return starterButton >= 0 && starterButton < 128 && directInput.devices[starterJoy].state.buttons[starterButton];
		}


		public bool getBrakeBiasUp() {

			if( brakeBiasUpJoy >= directInput.devices.Count || brakeBiasUpJoy< 0 ) {
				return false;
			}

			return brakeBiasUpButton >= 0 && brakeBiasUpButton < 128 && directInput.devices[brakeBiasUpJoy].state.buttons[brakeBiasUpButton];
		}

		public bool getBrakeBiasDn() {

			if( brakeBiasDnJoy >= directInput.devices.Count || brakeBiasDnJoy < 0 ) {
				return false;
			}

			return brakeBiasDnButton >= 0 && brakeBiasDnButton < 128 && directInput.devices[brakeBiasDnJoy].state.buttons[brakeBiasDnButton];
		}

		public bool getGearDown() {

			if( gearDnJoy >= directInput.devices.Count || gearDnJoy < 0 ) {
				return false;
			}

			return gearDnButton >= 0 && gearDnButton < 128 && directInput.devices[gearDnJoy].state.buttons[gearDnButton];
		}

		public bool getGearUp() {
			if( gearUpJoy >= directInput.devices.Count || gearUpJoy < 0 ) {
				return false;
			}

			return gearUpButton >= 0 && gearUpButton < 128 && directInput.devices[gearUpJoy].state.buttons[gearUpButton];
		}

		public bool getLookLeft() {
			if( lookLeftJoy >= directInput.devices.Count || lookLeftJoy < 0 ) {
				return false;
			}

			return lookLeftButton >= 0 && lookLeftButton < 128 && directInput.devices[lookLeftJoy].state.buttons[lookLeftButton];
		}

		public bool getLookRight() {
			if( lookRightJoy >= directInput.devices.Count || lookRightJoy < 0 ) {
				return false;
			}

			return lookRightButton >= 0 && lookRightButton < 128 && directInput.devices[lookRightJoy].state.buttons[lookRightButton];
		}
		
		public bool getShifterButton( int index ) {

            try
            {
                // No explicit range checks: a bad shifterJoy, index or stored button number throws
                // here and is reported as not pressed.
                return directInput.devices[shifterJoy].state.buttons[shifterButtons[index]];
            }
            catch (Exception)
            {
                return false;
            }
		}

		/// <summary>
		/// Overwrites every binding except shifterJoy and shifterButtons, which keep their current
		/// values, and clears hasChanged.
		/// </summary>
		public void loadFromFile( string filename ) {
			hasChanged = false;
			INIReader ini = new INIReader( filename );
			// Read first because it decides whether the HANDBRAKE section is read.
			int version = ini.getInt("HEADER", "VERSION");

			

			steerJoy = ini.getInt("STEER", "JOY");
			steerAxis = ini.getInt("STEER", "AXLE");
			linearity = ini.getFloat("STEER", "FACTOR");
			steerLock = ini.getInt("STEER", "LOCK" );

			gasJoy = ini.getInt("THROTTLE", "JOY");
			gasAxis = ini.getInt("THROTTLE", "AXLE");
			gasMin = ini.getFloat("THROTTLE", "MIN");
			gasMax = ini.getFloat("THROTTLE", "MAX");
			
			brakeJoy = ini.getInt("BRAKES", "JOY");
			brakeAxis = ini.getInt("BRAKES", "AXLE");
			brakeMin = ini.getFloat("BRAKES", "MIN");
			brakeMax = ini.getFloat("BRAKES", "MAX");
			useLinearBrake = ini.getInt("BRAKES", "USELINEAR")!=0;

			clutchJoy = ini.getInt("CLUTCH", "JOY");
			clutchAxis = ini.getInt("CLUTCH", "AXLE");
			clutchMin = ini.getFloat("CLUTCH", "MIN");
			clutchMax = ini.getFloat("CLUTCH", "MAX");


			gearDnJoy = ini.getInt("GEARDN", "JOY");
			gearDnButton = ini.getInt("GEARDN", "BUTTON");

			gearUpJoy = ini.getInt("GEARUP", "JOY");
			gearUpButton = ini.getInt("GEARUP", "BUTTON");

			lookLeftJoy = ini.getInt("GLANCE", "JOYLEFT");
			lookLeftButton = ini.getInt("GLANCE", "BUTTONLEFT");
			lookRightJoy = ini.getInt("GLANCE", "JOYRIGHT");
			lookRightButton = ini.getInt("GLANCE", "BUTTONRIGHT");

			starterButton = ini.getInt("STARTER", "BUTTON");
			starterJoy = ini.getInt("STARTER", "JOY");

			// Files below version 2 leave hbJoy and hbButton unchanged, which by default keeps the
			// handbrake disabled.
			if( version >= 2 ) {
				hbButton = ini.getInt("HANDBRAKE", "BUTTON");
				hbJoy = ini.getInt("HANDBRAKE", "JOY");
			}

			brakeBiasUpButton = ini.getInt("BALANCEUP", "BUTTON");
			brakeBiasUpJoy = ini.getInt("BALANCEUP", "JOY");
			brakeBiasDnButton = ini.getInt("BALANCEDN", "BUTTON");
			brakeBiasDnJoy = ini.getInt("BALANCEDN", "JOY");

		}

		public void save() {
			// A fixed culture gives floats a dot decimal separator whatever the system locale is.
			CultureInfo ci = new CultureInfo("en-us");

			// Always writes to this fixed path under Globals.myDocuments, not to the file given to
			// loadFromFile, and replaces any existing file.
			StreamWriter sw = new StreamWriter( Globals.myDocuments+"\\cfg\\controls.ini");

			sw.WriteLine("[HEADER]");
			// Version 2 is what makes loadFromFile read the HANDBRAKE section back.
			sw.WriteLine("VERSION=2");
			sw.WriteLine("");

			sw.WriteLine("[CONTROLLERS]");
			int i = 0;

			// The position of each device name here is the same index that the *Joy fields store;
			// loadFromFile does not read this section.
			foreach( InputDevice d in directInput.devices ) {

				sw.WriteLine("CON"+i+"="+d.name);
				i++;
			}
			sw.WriteLine("");
			sw.WriteLine("[STEER]");
			sw.WriteLine("JOY="+steerJoy);
			sw.WriteLine("AXLE=" + steerAxis);
			// FF and SCALE are written as constant 1 and are not read back by loadFromFile.
			sw.WriteLine("FF=1");
			sw.WriteLine("SCALE=1");
			sw.WriteLine("FACTOR="+linearity.ToString(ci));
			sw.WriteLine("LOCK=" + steerLock);
			sw.WriteLine("");
			sw.WriteLine("[THROTTLE]");
			sw.WriteLine("JOY=" + gasJoy);
			sw.WriteLine("AXLE=" + gasAxis);
			sw.WriteLine("MIN=" + gasMin.ToString(ci));
			sw.WriteLine("MAX=" + gasMax.ToString(ci));
			sw.WriteLine("");
			sw.WriteLine("[BRAKES]");
			sw.WriteLine("JOY=" + brakeJoy );
			sw.WriteLine("AXLE=" + brakeAxis );
			sw.WriteLine("MIN=" + brakeMin.ToString(ci));
			sw.WriteLine("MAX=" + brakeMax.ToString(ci));
			if( useLinearBrake ) sw.WriteLine("USELINEAR=1");
			else sw.WriteLine("USELINEAR=0");
			sw.WriteLine("");
			sw.WriteLine("[CLUTCH]");
			sw.WriteLine("JOY=" + clutchJoy);
			sw.WriteLine("AXLE=" + clutchAxis);
			sw.WriteLine("MIN=" + clutchMin.ToString(ci));
			sw.WriteLine("MAX=" + clutchMax.ToString(ci));
			sw.WriteLine("");
			sw.WriteLine("[BALANCEUP]");
			sw.WriteLine("JOY=" + brakeBiasUpJoy );
			sw.WriteLine("BUTTON=" + brakeBiasUpButton );
			sw.WriteLine("");
			sw.WriteLine("[BALANCEDN]");
			sw.WriteLine("JOY=" + brakeBiasDnJoy );
			sw.WriteLine("BUTTON=" + brakeBiasDnButton );
			sw.WriteLine("");
			sw.WriteLine("[GEARUP]");
			sw.WriteLine("JOY=" + gearUpJoy);
			sw.WriteLine("BUTTON=" + gearUpButton);
			sw.WriteLine("");
			sw.WriteLine("[GEARDN]");
			sw.WriteLine("JOY=" + gearDnJoy);
			sw.WriteLine("BUTTON=" + gearDnButton);
			sw.WriteLine("");
			// The paddle sections repeat the gear up and down bindings; loadFromFile reads only
			// GEARUP and GEARDN.
			sw.WriteLine("[PADDLEUP]");
			sw.WriteLine("JOY=" + gearUpJoy);
			sw.WriteLine("BUTTON=" + gearUpButton);
			sw.WriteLine("");
			sw.WriteLine("[PADDLEDN]");
			sw.WriteLine("JOY=" + gearDnJoy);
			sw.WriteLine("BUTTON=" + gearDnButton);
			sw.WriteLine("");
			sw.WriteLine("[GLANCE]");
			sw.WriteLine("JOYLEFT=" + lookLeftJoy);
			sw.WriteLine("JOYRIGHT=" + lookRightJoy);
			sw.WriteLine("BUTTONLEFT=" + lookLeftButton);
			sw.WriteLine("BUTTONRIGHT=" + lookRightButton);
			sw.WriteLine("");
			sw.WriteLine("[STARTER]");
			sw.WriteLine("JOY=" + starterJoy);
			sw.WriteLine("BUTTON=" + starterButton);
			sw.WriteLine("");
			// Shifter bindings are not written, so only the handbrake closes the file.
			sw.WriteLine("[HANDBRAKE]");
			sw.WriteLine("JOY="+hbJoy);
			sw.WriteLine("BUTTON=" + hbButton);


			// Close flushes the buffered lines; without it the file could be left incomplete.
			sw.Close();

		}
	}
}
