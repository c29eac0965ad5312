/*
 * Groups ProductItem entries under an id and a name, with a description and an active flag. The
 * parameterless constructor leaves Products null and the flag false, so callers must set them
 * before use.
 */
using System.Collections.Generic;

namespace AddOnDownloads
{
    partial class ProductGroup
    {
        private string _id;

        internal string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;

        internal string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private List<ProductItem> _products;

        internal List<ProductItem> Products
        {
            get { return _products; }
            set { _products = value; }
        }

        private string _description;

        internal string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private bool _isActive;

        internal bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        internal ProductGroup()
        {
        }

        /// <summary>
        /// Keeps the list reference it is given, so later changes to that list show through
        /// Products.
        /// </summary>
        internal ProductGroup(string id, string name, List<ProductItem> products, string description, bool isActive)
        {
            Id = id;
            Name = name;
            Products = products;
            Description = description;
            IsActive = isActive;
        }
    }
}
