/*
 * Main window logic for entering, saving, listing and servicing fitness trainees. Each new entry
 * is validated, wrapped as a CollectTraineeTypes and queued in DisplayTrainees. Registering
 * reloads the saved list from an XML file, appends the queued entries as concrete Trainee
 * subclasses, writes everything back and then empties the queue. Display reloads and sorts the
 * saved list for the search grid. The name and type searches filter whatever traineeList holds in
 * memory, which is empty until Display or Register has run. Services rebuilds each queued entry as
 * its subclass and prints its summary and service texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TraineesObject;
using System.Xml.Serialization;
using System.IO;

namespace FitnessCenterWPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// A relative path, so the file is read and written in the process's current working
        /// directory.
        /// </summary>
        private const string TRAINEE_FILENAME = "Trainee.xml";

        /// <summary>
        /// Holds the entries added by BtnCheck_Click that are not yet saved. BtnRegister_Click
        /// empties it on every path.
        /// </summary>
        private ObservableCollection<CollectTraineeTypes> displayTrainees = null;

        public ObservableCollection<CollectTraineeTypes> DisplayTrainees
        {
            get { return displayTrainees; }
            set { displayTrainees = value; }
        }

        /// <summary>
        /// In-memory copy of the saved trainees. ReadFromXMLFile replaces this instance entirely,
        /// and WriteToXMLFile serializes it.
        /// </summary>
        private TraineeList traineeList = new TraineeList();

        /// <summary>
        /// BtnCheck_Click declares a local with the same name, so it never assigns this field. The
        /// field is reached only through ATrainee.
        /// </summary>
        private CollectTraineeTypes aTrainee = new CollectTraineeTypes();

        public CollectTraineeTypes ATrainee { get => aTrainee; set => aTrainee = value; }

        public MainWindow()
        {
            InitializeComponent();

            // Both combo boxes list the enum names in declaration order, so the switches below read
            // SelectedIndex as the TraineeType value.
            string[] traineeTypes = Enum.GetNames(typeof(TraineeType));


            foreach (string str in traineeTypes)
            {
                cmbType.Items.Add(str);
                cmbSearch.Items.Add(str);
            }

            // Must exist before any add or clear, because BtnCheck_Click, BtnRegister_Click and
            // BtnServices_Click use it without a null check.
            DisplayTrainees = new ObservableCollection<CollectTraineeTypes>();

            // Setting the window as its own data context lets bindings refer to properties such as
            // DisplayTrainees and ATrainee.
            this.DataContext = this;
        }

        /// <summary>
        /// Walks the logical tree recursively. Returns true only when the given element and every
        /// logical descendant that is a DependencyObject carry no validation error. A control whose
        /// rule has never run reports no error.
        /// </summary>
        bool HasNoValidationError(DependencyObject obj)
        {
            return !Validation.GetHasError(obj) &&
                LogicalTreeHelper.GetChildren(obj)
                .OfType<DependencyObject>()
                .All(HasNoValidationError);
        }

        private void BtnCheck_Click(object sender, RoutedEventArgs e)
        {
            // All four fields must pass before anything is parsed. The int.Parse calls below
            // depend on the duration and per-week boxes holding integer text.
            if (HasNoValidationError(txtName) && HasNoValidationError(txtDofS) &&
                HasNoValidationError(txtDuration) && HasNoValidationError(txtPerWeek))
            {
                CollectTraineeTypes aTrainee = new CollectTraineeTypes();

                aTrainee.FullName = txtName.Text;
                aTrainee.StartOfDate = txtDofS.Text;
                aTrainee.Duration = int.Parse(txtDuration.Text);
                aTrainee.NumCrousesPerWeek = int.Parse(txtPerWeek.Text);

                // Stores the chosen enum name as text. BtnRegister_Click and BtnServices_Click
                // later compare this text with the enum names to rebuild the subclass.
                aTrainee.Type = (string)cmbType.SelectedValue;

                Trainee cTrainee = null;

                // With nothing selected, SelectedIndex is -1 and falls to the default case. That
                // case shows a message and returns early, so nothing is queued and the form is not
                // reset.
                switch (cmbType.SelectedIndex)
                {
                    case (int)TraineeType.Zumba:
                        ZumbaTrainee zTrainee = new ZumbaTrainee();

                        zTrainee.FullName = txtName.Text;
                        zTrainee.StartOfDate = txtDofS.Text;
                        zTrainee.Duration = int.Parse(txtDuration.Text);
                        zTrainee.NumCrousesPerWeek = int.Parse(txtPerWeek.Text);

                        cTrainee = zTrainee;
                        break;
                    case (int)TraineeType.Boxing:
                        BoxingTrainee bTrainee = new BoxingTrainee();

                        bTrainee.FullName = txtName.Text;
                        bTrainee.StartOfDate = txtDofS.Text;
                        bTrainee.Duration = int.Parse(txtDuration.Text);
                        bTrainee.NumCrousesPerWeek = int.Parse(txtPerWeek.Text);

                        cTrainee = bTrainee;
                        break;
                    case (int)TraineeType.Yoga:
                        YogaTrainee yTrainee = new YogaTrainee();

                        yTrainee.FullName = txtName.Text;
                        yTrainee.StartOfDate = txtDofS.Text;
                        yTrainee.Duration = int.Parse(txtDuration.Text);
                        yTrainee.NumCrousesPerWeek = int.Parse(txtPerWeek.Text);

                        cTrainee = yTrainee;
                        break;
                    case (int)TraineeType.Weightlifting:
                        WeightliftingTrainee wTrainee = new WeightliftingTrainee();

                        wTrainee.FullName = txtName.Text;
                        wTrainee.StartOfDate = txtDofS.Text;
                        wTrainee.Duration = int.Parse(txtDuration.Text);
                        wTrainee.NumCrousesPerWeek = int.Parse(txtPerWeek.Text);

                        cTrainee = wTrainee;
                        break;
                    default:

                        MessageBox.Show("Don't have this Trainee Type!");

                        return;
                }

                // The wrapper holds both the flat fields and the concrete subclass instance.
                aTrainee.InnerTrainee = cTrainee;

                DisplayTrainees.Add(aTrainee);

                // Setting the numeric boxes to "0" rather than empty keeps their text a valid
                // integer.
                cmbType.SelectedIndex = -1;
                txtName.Text = "";
                txtDofS.Text = "";
                txtDuration.Text = "0";
                txtPerWeek.Text = "0";

            }
            else
            {
                MessageBox.Show("Inputted Trainee's information is uncorrect.");
            }
        }

        /// <summary>
        /// When the file is missing, traineeList is left as it was. Otherwise the deserialized
        /// object replaces it entirely.
        /// </summary>
        private void ReadFromXMLFile()
        {
            if (File.Exists(TRAINEE_FILENAME))
            {
                XmlSerializer xsRead = new XmlSerializer(typeof(TraineeList));

                TextReader textReader = new StreamReader(TRAINEE_FILENAME);

                traineeList = (TraineeList)xsRead.Deserialize(textReader);

                textReader.Close();
            }
        }

        /// <summary>
        /// Always reloads from disk, so entries still queued in DisplayTrainees do not appear here.
        /// </summary>
        private void btnDisplay_Click(object sender, RoutedEventArgs e)
        {
            ReadFromXMLFile();

            // List.Sort uses the elements' default comparison, so the Trainee objects must be
            // comparable or Sort throws.
            traineeList.TraineeLists.Sort();

            if (traineeList.TraineeLists.Count > 0)
            {
                traineeList.TraineeLists.Sort();
                // The grid is bound to the list object itself, not to a copy.
                MyGridSearch.ItemsSource = traineeList.TraineeLists;
            }
            else
            {
                // Reached whenever traineeList is empty after the read, including when no file
                // exists and nothing was loaded earlier.
                MessageBox.Show("Trainee file is empty!");
            }
            
        }

        /// <summary>
        /// Constructing a StreamWriter on a path creates or overwrites the file, so the whole of
        /// traineeList is written each time rather than appended.
        /// </summary>
        private void WriteToXMLFile()
        {
            XmlSerializer xs = new XmlSerializer(typeof(TraineeList));

            TextWriter textWriter = new StreamWriter(TRAINEE_FILENAME);

            xs.Serialize(textWriter, traineeList);

            textWriter.Close();

        }

        /*
            Search textBox -> Search by name (All)
        */

        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            string search = txtSearch.Text;

            // An empty search box leaves the grid unchanged.
            if (search.Length > 0)
            {
                // Contains is a case-sensitive ordinal match on FullName, so "ab" does not find
                // "Ab Cd". Where is deferred and only runs when the grid enumerates the result.
                IEnumerable<Trainee> foundTrainees = traineeList.TraineeLists.Where(
                    trainee => trainee.FullName.Contains(search));

                MyGridSearch.ItemsSource = foundTrainees;
            }

            // The box is cleared after every click, whether or not anything was found.
            txtSearch.Text = "";
        }

        /*
           ComboBox -> Search by classType
       */

        private void CmbSearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stays null in the default case, which leaves the grid's current source in place.
            IEnumerable<Trainee> sortedClassType = null;

            // SelectedIndex is the TraineeType value, as the constructor adds the names in order.
            // GetType() matches only the exact class.
            switch (cmbSearch.SelectedIndex)
            {
                // Each case orders its matches by FullName using the default string comparison.
                case (int)TraineeType.Zumba:
                    sortedClassType = traineeList.TraineeLists.Where(
                    (trainee) => trainee.GetType() == typeof(ZumbaTrainee)).
                    OrderBy( trainee => trainee.FullName );

                    break;

                case (int)TraineeType.Boxing:
                    sortedClassType = traineeList.TraineeLists.Where(
                    (trainee) => trainee.GetType() == typeof(BoxingTrainee)).
                    OrderBy(trainee => trainee.FullName);

                    break;

                case (int)TraineeType.Yoga:
                    sortedClassType = traineeList.TraineeLists.Where(
                    (trainee) => trainee.GetType() == typeof(YogaTrainee)).
                    OrderBy(trainee => trainee.FullName);

                    break;

                case (int)TraineeType.Weightlifting:
                    sortedClassType = traineeList.TraineeLists.Where(
                    (trainee) => trainee.GetType() == typeof(WeightliftingTrainee)).
                    OrderBy(trainee => trainee.FullName);

                    break;
                default:
                    // Reached for any index that is not one of the four enum values, including -1.
                    MessageBox.Show("No Such Trainee Type!");

                    break;
            }

            if(sortedClassType != null)
            {
                MyGridSearch.ItemsSource = sortedClassType;
            }
            
        }

        private void BtnRegister_Click(object sender, RoutedEventArgs e)
        {
            Trainee aTrainee;

            #region Backup -> store all tempTraineeList in the vector
            // Clearing first matters when no file exists, because ReadFromXMLFile then leaves the
            // list alone and it would keep whatever Display or an earlier register loaded. Saved
            // trainees come first, and queued ones are appended after them.
            traineeList.Clear();

            ReadFromXMLFile();

            foreach (CollectTraineeTypes temp in DisplayTrainees)
            {
                // Recomputed for each queued entry, with the same result each time.
                string[] traineeTypes = Enum.GetNames(typeof(TraineeType));

                aTrainee = null;

                // Indexes the TraineeType names with ClassType values, so the match relies on both
                // enums giving each class the same number. Any Type text that matches none of the
                // first three becomes a WeightliftingTrainee.
                if( temp.Type == traineeTypes[(int)ClassType.ZUMBA] )
                {
                    ZumbaTrainee z = new ZumbaTrainee();

                    z.FullName = temp.FullName;
                    z.StartOfDate = temp.StartOfDate;
                    z.Duration = temp.Duration;
                    z.NumCrousesPerWeek = temp.NumCrousesPerWeek;

                    aTrainee = z;
                }
                else if( temp.Type == traineeTypes[(int)ClassType.BOXING] )
                {
                    BoxingTrainee b = new BoxingTrainee();

                    b.FullName = temp.FullName;
                    b.StartOfDate = temp.StartOfDate;
                    b.Duration = temp.Duration;
                    b.NumCrousesPerWeek = temp.NumCrousesPerWeek;

                    aTrainee = b;
                }
                else if (temp.Type == traineeTypes[(int)ClassType.YOGA])
                {
                    YogaTrainee y = new YogaTrainee();

                    y.FullName = temp.FullName;
                    y.StartOfDate = temp.StartOfDate;
                    y.Duration = temp.Duration;
                    y.NumCrousesPerWeek = temp.NumCrousesPerWeek;

                    aTrainee = y;
                }
                else
                {
                    WeightliftingTrainee w = new WeightliftingTrainee();

                    w.FullName = temp.FullName;
                    w.StartOfDate = temp.StartOfDate;
                    w.Duration = temp.Duration;
                    w.NumCrousesPerWeek = temp.NumCrousesPerWeek;

                    aTrainee = w;
                }

                traineeList.Add(aTrainee);
            }

            #endregion

            // Views the grid's items as an IEditableCollectionView to learn whether a cell edit is
            // still open.
            IEditableCollectionView items = MyGrid.Items;

            if (items.IsEditingItem)
            {
                // On this path nothing is written. The queue is still cleared below, and
                // traineeList already holds the merged list.
                MessageBox.Show("Full Name is editing or wrong! Please Enter information again!");
            }
            else if(traineeList.TraineeLists.Count > 0 && DisplayTrainees.Count > 0)
            {
                // Writing requires both a non-empty merged list and at least one queued entry.
                // With an empty queue, the file is left untouched.
                WriteToXMLFile();

                MyGrid.Items.Refresh();

                MessageBox.Show("New Trainee(s) have been Registered!");
            }
            else
            {
                MessageBox.Show("No Trainee to be Registered!");
            }

            // Runs on every path, so queued entries are discarded whether or not they were saved.
            DisplayTrainees.Clear();
        }

        private void BtnServices_Click(object sender, RoutedEventArgs e)
        {
            // The output is rebuilt from scratch on each click.
            ServicesTextBlock.Text = "";

            if (DisplayTrainees.Count != 0)
            {
                string[] traineeTypes = Enum.GetNames(typeof(TraineeType));

                // Works only on the queue, and neither traineeList nor the file is read or changed
                // here. The subclass mapping matches BtnRegister_Click, including the
                // Weightlifting fallback.
                foreach (CollectTraineeTypes temp in DisplayTrainees)
                {
                    Trainee aTrainee = null;

                    // Each trainee's block is framed by a dashed line before and after.
                    ServicesTextBlock.Text += "------------------------------------------------------------\n";

                    if (temp.Type == traineeTypes[(int)ClassType.ZUMBA])
                    {
                        ZumbaTrainee z = new ZumbaTrainee();

                        z.FullName = temp.FullName;
                        z.StartOfDate = temp.StartOfDate;
                        z.Duration = temp.Duration;
                        z.NumCrousesPerWeek = temp.NumCrousesPerWeek;

                        aTrainee = z;
                    }
                    else if (temp.Type == traineeTypes[(int)ClassType.BOXING])
                    {
                        BoxingTrainee b = new BoxingTrainee();

                        b.FullName = temp.FullName;
                        b.StartOfDate = temp.StartOfDate;
                        b.Duration = temp.Duration;
                        b.NumCrousesPerWeek = temp.NumCrousesPerWeek;

                        aTrainee = b;
                    }
                    else if (temp.Type == traineeTypes[(int)ClassType.YOGA])
                    {
                        YogaTrainee y = new YogaTrainee();

                        y.FullName = temp.FullName;
                        y.StartOfDate = temp.StartOfDate;
                        y.Duration = temp.Duration;
                        y.NumCrousesPerWeek = temp.NumCrousesPerWeek;

                        aTrainee = y;
                    }
                    else
                    {
                        WeightliftingTrainee w = new WeightliftingTrainee();

                        w.FullName = temp.FullName;
                        w.StartOfDate = temp.StartOfDate;
                        w.Duration = temp.Duration;
                        w.NumCrousesPerWeek = temp.NumCrousesPerWeek;

                        aTrainee = w;
                    }

                    // Each trainee's output runs in this order: summary, coaching, locker, then
                    // the membership end.
                    ServicesTextBlock.Text += aTrainee.ToString();

                    ServicesTextBlock.Text += aTrainee.CoachingAdvisor();
                    ServicesTextBlock.Text += aTrainee.Locker();
                    ServicesTextBlock.Text += aTrainee.MembershipEnd();

                    ServicesTextBlock.Text += "------------------------------------------------------------\n";

                }
            }
            else
            {
                MessageBox.Show("No Trainee to be Serviced!");
            }
        }

        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            // Clears only the printed text. The queue and the saved data are untouched.
            ServicesTextBlock.Text = "";
        }
    }
}
