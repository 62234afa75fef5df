/*
 * Stores, reads and checks the preview pictures of CAD objects. An object reaches its picture in
 * three steps: its first preview row gives a preview type id, the preview type row for that id and
 * the object kind holds a picture id, and the picture row with that id holds the bytes and their
 * size. The save methods find the preview type, delete any old picture row, write the file under
 * the same or a new id, and store that id on the preview type. Each write runs in its own
 * transaction, which is cancelled and the exception rethrown when a step fails.
 */
using System;
using System.Collections.Generic;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class AcDatabasePreview : AcDatabase
    {
        /// <summary>
        /// Returns true only when the object has a preview row, its preview type exists for the
        /// given kind, and that type's picture id is above 0. Returns false when any of these
        /// lookups finds nothing.
        /// </summary>
        public bool ObjectHasPicture(int objectId, int objectKindId)
        {
            bool                    returnValue = false;

            DataCollectionCadObjectPreview
                                    dcObjectPreview;

            DataCollectionCadPreviewType
                                    dcPreviewType;

            dcObjectPreview = DB.Get().NewDataCollectionCadObjectPreview();
            dcObjectPreview.SelectByObjectId(objectId);

            if (dcObjectPreview.Count > 0)
            {
                dcPreviewType = DB.Get().NewDataCollectionCadPreviewType();
                // Only the first preview row of the object is used, here and in SavePicture and
                // LoadPicture, so an object with several preview rows is judged by whichever row
                // comes first.
                dcPreviewType.Select(dcObjectPreview[0].PreviewTypeId.Value,
                                     objectKindId);
                if (dcPreviewType.Count > 0 && dcPreviewType[0].PictureId.Value > 0)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Stores the file as the picture of the object's preview type and returns the picture id.
        /// Nothing happens and 0 is returned if the path is empty, the file does not exist or the
        /// object has no preview row.
        /// </summary>
        public int SavePicture(int objectId, int objectKindId, string path)
        {
            int                     returnValue = 0;

            DataCollectionCadObjectPreview
                                    dcObjectPreview;

            int                     pictureId = 0;

            // Reading Length throws on a null path, so callers must pass at least an empty string;
            // the same holds for the other overload and for LoadPicture.
            if (path.Length > 0 && System.IO.File.Exists(path))
            {
                dcObjectPreview = DB.Get().NewDataCollectionCadObjectPreview();
                dcObjectPreview.SelectByObjectId(objectId);

                if (dcObjectPreview.Count > 0)
                {
                    // Gets the picture id currently stored on the preview type, or 0 if the type
                    // row is missing. WritePicture then overwrites that id in place, or allocates
                    // a new one when it is 0.
                    GetPictureId(dcObjectPreview[0].PreviewTypeId.Value, objectKindId,
                                 ref pictureId);
                    pictureId = WritePicture(pictureId, path);
                    // Runs after WritePicture because DeletePicture has reset this preview type's
                    // picture id to 0 in the meantime. Other preview types that shared the old
                    // picture id keep the 0.
                    UpdatePreviewType(dcObjectPreview[0].PreviewTypeId.Value,
                                      objectKindId, pictureId);
                    returnValue = pictureId;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Stores the picture id on the preview type row for the given id and kind. Nothing happens
        /// when previewTypeId is 0 or below, or when no such row exists.
        /// </summary>
        private void UpdatePreviewType(int previewTypeId, int objectKindId,
                                       int pictureId)
        {
            if (previewTypeId > 0)
            {
                DataCollectionCadPreviewType
                                            dc;

                dc = DB.Get().NewDataCollectionCadPreviewType();
                dc.Select(previewTypeId, objectKindId);
                if (dc.Count > 0)
                {
                    DbInterfaceDotNet.Transaction
                                            transaction;

                    transaction = DB.Get().NewTransaction();
                    try
                    {
                        transaction.Start();
                        // Only the first matching row is changed; Select by preview type and kind
                        // is treated as yielding at most one relevant row.
                        dc[0].PictureId.Value = pictureId;
                        dc[0].Save(transaction);
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        previewTypeId = 0;
                        pictureId     = 0;
                        if (transaction.Active)
                        {
                            transaction.Cancel();
                        }

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the picture id to 0 on every preview type that points to the given picture, all in
        /// one transaction, so none keep a reference to a deleted picture row. An id of 0 or below
        /// is ignored.
        /// </summary>
        private void ResetPreviewTypes(int pictureId)
        {
            /*
            Reference who still uses the picture
            */
            if (pictureId > 0)
            {
                DataCollectionCadPreviewType
                                            dc;

                dc = DB.Get().NewDataCollectionCadPreviewType();
                dc.SelectByPictureId(pictureId);
                if (dc.Count > 0)
                {
                    DbInterfaceDotNet.Transaction
                                            transaction;

                    transaction = DB.Get().NewTransaction();
                    try
                    {
                        transaction.Start();
                        for (int i = 0; i < dc.Count; i++)
                        {
                            dc[i].PictureId.Value = 0;
                            dc[i].Save(transaction);
                        }
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        if (transaction.Active)
                        {
                            transaction.Cancel();
                        }

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the picture for a preview type given by kind and name instead of by object.
        /// Returns the picture id that was written, or 0 if the path is empty, the file is missing
        /// or no preview type id is found.
        /// </summary>
        public int SavePicture(int objectKindId, string previewType, string path)
        {
            int                 returnValue = 0;

            if (path.Length > 0 && System.IO.File.Exists(path))
            {
                int             pictureId = 0;
                int             previewTypeId = 0;

                // Fills both ids through ref; when the preview type id comes back 0, nothing is
                // written.
                GetPreviewTypeId(objectKindId, previewType, ref previewTypeId,
                                ref pictureId);

                if (previewTypeId > 0)
                {
                    // pictureId is the type's current picture (0 when it has none), so the same id
                    // is reused when one exists.
                    returnValue = WritePicture(pictureId, path);
                    UpdatePreviewType(previewTypeId, objectKindId, returnValue);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Writes the file's bytes as a picture row and returns its id. A positive pictureId keeps
        /// that id; 0 allocates a new one. Returns 0 without writing when the path is empty or the
        /// file is missing.
        /// </summary>
        private int WritePicture(int pictureId, string path)
        {
            int                     returnValue = 0;

            if (path.Length > 0 && System.IO.File.Exists(path))
            {
                // The old row is deleted first, in its own committed transaction, so the save
                // below adds a row under the same id. The delete also clears the id from every
                // preview type that used it.
                if (pictureId > 0)
                {
                    DeletePicture(pictureId);
                }

                DataObjectCadPicture    obj;
                obj = new DataObjectCadPicture(DB.Get().NewDataCollectionCadPicture());
                // For example, pictureId 0 gets a fresh id from NewId, while pictureId 12 is kept,
                // so the rewritten row is still 12.
                if (pictureId == 0)
                {
                    obj.PictureId.NewId();
                    pictureId = obj.PictureId.Value;
                }
                else
                {
                    obj.PictureId.Value = pictureId;
                }

                System.IO.FileStream    fs = null;
                DbInterfaceDotNet.Transaction
                                        transaction;

                transaction = DB.Get().NewTransaction();
                try
                {
                    // The file is opened and read inside the transaction, so a read error cancels
                    // the transaction and the exception is rethrown after the stream is disposed.
                    transaction.Start();

                    fs = new System.IO.FileStream(path, System.IO.FileMode.Open);
                    byte[] pictureData = new byte[fs.Length];
                    // PictureSize holds the byte count that Read returned. LoadPicture later sets
                    // the output file to this length.
                    int picSize = fs.Read(pictureData, 0, (int)fs.Length);
                    fs.Close();
                    fs = null;

                    obj.Picture.Value = pictureData;
                    obj.PictureSize.Value = picSize;
                    obj.Save(transaction);
                    transaction.Commit();

                    returnValue = pictureId;
                }
                catch (Exception)
                {
                    pictureId = 0;
                    if (fs != null)
                    {
                        fs.Dispose();
                    }
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }

                    throw;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Writes the object's stored picture to the given file and returns the stored size in
        /// bytes. Returns 0 without touching the file when the name is empty or any step of the
        /// object, preview type and picture lookup finds no row.
        /// </summary>
        public long LoadPicture(int objectId, int objectKindId, string file)
        {
            long                    returnValue = 0;

            if (file.Length > 0)
            {
                DataCollectionCadObjectPreview
                                        dcObjectPreview;

                DataCollectionCadPreviewType
                                        dcPreviewType;

                DataCollectionCadPicture
                                        dcPicture;

                dcObjectPreview = DB.Get().NewDataCollectionCadObjectPreview();
                dcObjectPreview.SelectByObjectId(objectId);

                if (dcObjectPreview.Count > 0)
                {
                    dcPreviewType = DB.Get().NewDataCollectionCadPreviewType();
                    dcPreviewType.Select(dcObjectPreview[0].PreviewTypeId.Value,
                                        objectKindId);
                    if (dcPreviewType.Count > 0)
                    {
                        dcPicture = DB.Get().NewDataCollectionCadPicture();
                        // A preview type whose picture id is 0 is looked up like any other id; the
                        // method writes only when a picture row is found.
                        dcPicture.SelectByPictureId(dcPreviewType[0].PictureId.Value);
                        if (dcPicture.Count > 0)
                        {
                            System.IO.FileStream
                                                    outFile = null;

                            DataObjectCadPicture    picture;

                            picture = dcPicture[0];
                            try
                            {
                                // OpenOrCreate keeps an existing file. SetLength then cuts it or
                                // extends it to the stored size, so a longer old file leaves no
                                // trailing bytes past the picture.
                                outFile = new System.IO.FileStream(file,
                                            System.IO.FileMode.OpenOrCreate);
                                returnValue = picture.PictureSize.Value;
                                outFile.SetLength(returnValue);
                                picture.Picture.WriteTo(outFile);
                                outFile.Close();
                                outFile = null;
                            }
                            catch (Exception)
                            {
                                if (outFile != null)
                                {
                                    outFile.Dispose();
                                }

                                throw;
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes the picture rows with this id and then clears the id from all preview types.
        /// When no row is found, neither step runs and preview types keep their reference.
        /// </summary>
        private void DeletePicture(int pictureId)
        {
            DataCollectionCadPicture    dc;
            DbInterfaceDotNet.Transaction
                                        transaction;

            dc = DB.Get().NewDataCollectionCadPicture();
            dc.SelectByPictureId(pictureId);
            if (dc.Count > 0)
            {
                transaction = DB.Get().NewTransaction();
                try
                {
                    transaction.Start();
                    dc.Delete(transaction);
                    transaction.Commit();
                }
                catch (Exception)
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }

                    throw;
                }

                // Runs after the delete has committed, in a transaction of its own.
                ResetPreviewTypes(pictureId);
            }
        }

        /// <summary>
        /// Appends the CAD id and object id of each object that the storey query returns for
        /// picture generation. The two lists stay index-aligned, are not cleared first, and the
        /// return value is the number of pairs added.
        /// </summary>
        public int GetObjectsForPictureGeneration(int storeyId,
                                                  ref List<string> cadIdList,
                                                  ref List<int> objectIdList)
        {
            DataCollectionCadObject
                                    dc;

            dc = DB.Get().NewDataCollectionCadObject();
            dc.SelectObjectsForPictureGeneration(storeyId);
            for (int i = 0; i < dc.Count; i++)
            {
                cadIdList.Add(dc[i].CadId.Value);
                objectIdList.Add(dc[i].ObjectId.Value);
            }

            return dc.Count;
        }

        /// <summary>
        /// Same as the overload above, with the query further restricted to one object kind.
        /// </summary>
        public int GetObjectsForPictureGeneration(int storeyId, int objectKindId,
                                                  ref List<string> cadIdList,
                                                  ref List<int> objectIdList)
        {
            DataCollectionCadObject
                                    dc;

            dc = DB.Get().NewDataCollectionCadObject();
            dc.SelectObjectsForPictureGeneration(storeyId, objectKindId);
            for (int i = 0; i < dc.Count; i++)
            {
                cadIdList.Add(dc[i].CadId.Value);
                objectIdList.Add(dc[i].ObjectId.Value);
            }

            return dc.Count;
        }

        private void GetPictureId(int previewTypeId, int objectKindId,
                                  ref int pictureId)
        {
            // Reset first, so the caller gets 0 when no preview type row matches the id and kind.
            pictureId = 0;

            DataCollectionCadPreviewType
                                        dc;

            dc = DB.Get().NewDataCollectionCadPreviewType();
            dc.Select(previewTypeId, objectKindId);
            if (dc.Count > 0)
            {
                pictureId = dc[0].PictureId.Value;
            }
        }
    }
}
