/*
 * Holds nine wall stress resultants as plain doubles: normal force, moment and shear force, each
 * at foot, middle and head. An instance starts at zero, can be copied, or can be copied with every
 * value scaled by one factor. AddLoad then adds a further instance, scaled by its own factor, in
 * place. Together these let a caller build a combination by scaling one result and accumulating
 * others onto it. ValueList flattens the nine values into a fixed positional order.
 */
using System.Collections.Generic;
using System;

namespace ZALRINIX
{
    public class StressResultants_Wall
    {
        /// <summary>
        /// Each field is keyed by quantity and by position along the wall; the class applies no
        /// units or sign convention of its own.
        /// </summary>
        private double  _normalForceFoot;
        private double  _normalForceMiddle;
        private double  _normalForceHead;
        private double   _momentumFoot;
        private double  _momentumMiddle;
        private double  _momentumHead;
        private double   _shearForceFoot;
        private double _shearForceMiddle;
        private double _shearForceHead;

        public StressResultants_Wall()
        {
            _normalForceFoot = _normalForceMiddle = _normalForceHead = 0.0;
            _momentumFoot = _momentumMiddle = _momentumHead = 0.0;
            _shearForceFoot = _shearForceMiddle = _shearForceHead = 0.0;
        }

        /// <summary>
        /// A null source gives the same all-zero state as the parameterless constructor, so callers
        /// need no null check before copying.
        /// </summary>
        public StressResultants_Wall(StressResultants_Wall orig)
        {
            if (orig != null)
            {
                _normalForceFoot = orig._normalForceFoot;
                _normalForceMiddle = orig._normalForceMiddle;
                _normalForceHead = orig._normalForceHead;

                _momentumFoot = orig._momentumFoot;
                _momentumMiddle = orig._momentumMiddle;
                _momentumHead = orig._momentumHead;

                _shearForceFoot = orig._shearForceFoot;
                _shearForceMiddle = orig._shearForceMiddle;
                _shearForceHead = orig._shearForceHead;
            }
            else
            {
                _normalForceFoot = _normalForceMiddle = _normalForceHead = 0.0;
                _momentumFoot = _momentumMiddle = _momentumHead = 0.0;
                _shearForceFoot = _shearForceMiddle = _shearForceHead = 0.0;
            }
        }

        /// <summary>
        /// Multiplies all nine source values by the same factor; for example, a MomentumFoot of 10
        /// with factor 1.35 becomes 13.5. A null source gives zeros whatever the factor is, and a
        /// factor of 0 also gives zeros.
        /// </summary>
        public StressResultants_Wall(StressResultants_Wall orig, double gamma)
        {
            if (orig != null)
            {
                _normalForceFoot = orig._normalForceFoot * gamma;
                _normalForceMiddle = orig._normalForceMiddle * gamma;
                _normalForceHead = orig._normalForceHead * gamma;

                _momentumFoot = orig._momentumFoot * gamma;
                _momentumMiddle = orig._momentumMiddle * gamma;
                _momentumHead = orig._momentumHead * gamma;

                _shearForceFoot = orig._shearForceFoot * gamma;
                _shearForceMiddle = orig._shearForceMiddle * gamma;
                _shearForceHead = orig._shearForceHead * gamma;
            }
            else
            {
                _normalForceFoot = _normalForceMiddle = _normalForceHead = 0.0;
                _momentumFoot = _momentumMiddle = _momentumHead = 0.0;
                _shearForceFoot = _shearForceMiddle = _shearForceHead = 0.0;
            }
        }

        /// <summary>
        /// Mutates this instance rather than returning a new one. For example, a NormalForceHead of
        /// 5 plus another's 4 with psi 0.5 gives 7. Repeated calls accumulate, so passing the same
        /// instance twice adds it twice. A null argument leaves every value unchanged.
        /// </summary>
        public void AddLoad(StressResultants_Wall other, double psi)
        {
            if (other != null)
            {
                _normalForceFoot += other._normalForceFoot * psi;
                _normalForceMiddle += other._normalForceMiddle * psi;
                _normalForceHead += other._normalForceHead * psi;

                _momentumFoot += other._momentumFoot * psi;
                _momentumMiddle += other._momentumMiddle * psi;
                _momentumHead += other._momentumHead * psi;

                _shearForceFoot += other._shearForceFoot * psi;
                _shearForceMiddle += other._shearForceMiddle * psi;
                _shearForceHead += other._shearForceHead * psi;
            }
        }

        /// <summary>
        /// The properties read and write the fields directly with no validation, so a setter used
        /// after AddLoad overwrites the accumulated value.
        /// </summary>
        public double NormalForceFoot
        {
            get { return _normalForceFoot; }
            set { _normalForceFoot = value; }
        }
        public double NormalForceMiddle
        {
            get { return _normalForceMiddle; }
            set { _normalForceMiddle = value; }
        }
        public double NormalForceHead
        {
            get { return _normalForceHead; }
            set { _normalForceHead = value; }
        }
        public double MomentumFoot
        {
            get { return _momentumFoot; }
            set { _momentumFoot = value; }
        }
        public double MomentumMiddle
        {
            get { return _momentumMiddle; }
            set { _momentumMiddle = value; }
        }
        public double MomentumHead
        {
            get { return _momentumHead; }
            set { _momentumHead = value; }
        }
        public double ShearForceFoot
        {
            get { return _shearForceFoot; }
            set { _shearForceFoot = value; }
        }
        public double ShearForceMiddle
        {
            get { return _shearForceMiddle; }
            set { _shearForceMiddle = value; }
        }
        public double ShearForceHead
        {
            get { return _shearForceHead; }
            set { _shearForceHead = value; }
        }
        /// <summary>
        /// Builds a new list on each read, so editing the returned list does not change the
        /// instance. Within each quantity the order runs head, middle, foot. Shear comes before
        /// moment here, which is the reverse of the field order, so any code that reads these
        /// values by index must follow this layout.
        /// </summary>
        public List<double> ValueList
        {
            get
            {
                List<double> res = new List<double>();
                res.Add(_normalForceHead);      //Index 0
                res.Add(_normalForceMiddle);    // Index 1
                res.Add(_normalForceFoot);      // Index 2
                res.Add(_shearForceHead);          // Index 3
                res.Add(_shearForceMiddle);        // Index 4
                res.Add(_shearForceFoot);        // Index 5
                res.Add(_momentumHead);             // Index 6
                res.Add(_momentumMiddle);           // Index 7
                res.Add(_momentumFoot);             // Index 8
                return res;
            }
        }
    }
}
