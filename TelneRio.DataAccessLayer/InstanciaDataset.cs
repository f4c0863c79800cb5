/*
 * Holds instances read from a zip archive as a read-only dictionary keyed by class and instance
 * name. Keys and Values are parallel lists: the key at position n belongs to the value at n.
 * Lookup, Contains and enumeration all pair them by position with linear searches. Most mutating
 * members throw NotSupportedException, and Add replaces both lists with a single pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ionic.Zip;

namespace TelneRio.DataAccessLayer
{
    public class InstanciaDataset : IDictionary<IdInstancia, Instancia>
    {
        public InstanciaDataset(string fileName)
        {
            using (ZipFile file = ZipFile.Read(fileName))
            {
                // Each .vrp entry path splits at '/' into class and name without extension, so
                // 'A/A-n32-k5.vrp' becomes A and A-n32-k5; a path without '/' throws.
                Keys = file.EntryFileNames
                        .Where(e => e.EndsWith("vrp"))
                        .Select(e => new IdInstancia() { Classe = e.Split('/')[0], Instancia = e.Split('/')[1].Split('.')[0] })
                        .ToList();
                // Values filter the entries the same way so they line up with Keys by position;
                // ToList runs the parsing while the archive is still open.
                Values = file.Entries
                            .Where(s => s.FileName.EndsWith("vrp"))
                            .Select(s =>
                            {
                                // Each entry is extracted into memory and rewound to position 0 so
                                // the StreamReader parser reads it from the start.
                                using (var stream = new MemoryStream())
                                {
                                    using (var reader = new StreamReader(stream))
                                    {
                                        s.Extract(stream);
                                        stream.Position = 0;
                                        return new Instancia(reader);
                                    }
                                }
                            })
                            .ToList();
                            
            }
        }

        public InstanciaDataset(IdInstancia idInstancia, Instancia instancia)
        {
            Add(idInstancia, instancia);
        }

        /// <summary>
        /// New lists are started on each call, so the dataset holds only the pair last added.
        /// </summary>
        public void Add(IdInstancia key, Instancia value)
        {
            Keys = new List<IdInstancia>();
            Values = new List<Instancia>();
            Keys.Add(key);
            Values.Add(value);
        }

        public bool ContainsKey(IdInstancia key)
        {
            return Keys.Contains(key);
        }

        public ICollection<IdInstancia> Keys { get; private set; }

        public bool Remove(IdInstancia key)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Contains and IndexOf compare with IdInstancia.Equals, so a new key with the same class
        /// and name finds the stored instance.
        /// </summary>
        public bool TryGetValue(IdInstancia key, out Instancia value)
        {
            if (Keys.Contains(key))
            {
                value = Values.ElementAt(Keys.ToList().IndexOf(key));
                return true;
            }
            value = null;
            return false;
        }

        public ICollection<Instancia> Values { get; private set; }

        public Instancia this[IdInstancia key]
        {
            get
            {
                // A missing key throws KeyNotFoundException carrying the key as 'class/name'.
                return Keys.Contains(key) ? Values.ElementAt(Keys.ToList().IndexOf(key)) : throw new KeyNotFoundException(key.ToString());
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public void Add(KeyValuePair<IdInstancia, Instancia> item)
        {
            throw new NotSupportedException();
        }

        public void Clear()
        {
            throw new NotSupportedException();
        }

        public bool Contains(KeyValuePair<IdInstancia, Instancia> item)
        {
            // Joins keys and values on their list positions to rebuild the pairs; Contains then
            // compares whole pairs.
            var list = Keys.Join(Values, k => Keys.ToList().IndexOf(k), v => Values.ToList().IndexOf(v), (k, v) => new KeyValuePair<IdInstancia, Instancia>(k, v));
            return list.Contains(item);
        }

        public void CopyTo(KeyValuePair<IdInstancia, Instancia>[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        public int Count
        {
            get
            {
                return Keys.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public bool Remove(KeyValuePair<IdInstancia, Instancia> item)
        {
            throw new NotSupportedException();
        }

        public IEnumerator<KeyValuePair<IdInstancia, Instancia>> GetEnumerator()
        {
            var list = Keys.Join(Values, k => Keys.ToList().IndexOf(k), v => Values.ToList().IndexOf(v), (k, v) => new KeyValuePair<IdInstancia, Instancia>(k, v));
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class IdInstancia : IEquatable<IdInstancia>
    {
        public string Classe { get; set; }

        public string Instancia { get; set; }

        public IdInstancia()
        {
        }

        public IdInstancia(string Classe, string Instancia)
            : this()
        {
            this.Classe = Classe;
            this.Instancia = Instancia;
        }

        public override string ToString()
        {
            return string.Format("{0}/{1}", Classe, Instancia);
        }

        /// <summary>
        /// Compares both strings ordinally and case-sensitively; both properties and other must be
        /// non-null.
        /// </summary>
        public bool Equals(IdInstancia other)
        {
            return this.Classe.Equals(other.Classe) && this.Instancia.Equals(other.Instancia);
        }

        public override int GetHashCode()
        {
            // Equal pairs give equal concatenations and so equal hashes; different pairs such as
            // A+BC and AB+C may share a hash, which the hashing contract allows.
            return (this.Classe + this.Instancia).GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            if (!(obj is IdInstancia)) return false;
            IdInstancia other = obj as IdInstancia;
            return this.Equals(other);
        }
    }
}
