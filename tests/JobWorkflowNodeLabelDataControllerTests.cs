/*
 * Tests that the workflow node label controller finds labels in two ways: directly by workflow
 * node ID, or through a sample whose job owns the node. The tests also check that the flags
 * argument narrows those matches, and that a search by job ID returns the labels on that job's
 * nodes. Each test starts from Database.Fresh. The expected ID arrays assume rows are numbered 1,
 * 2, 3 in insert order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobWorkflowNodeLabelDataControllerTests
    {
        public JobWorkflowNodeLabelDataControllerTests()
        {
            // A clean database per test keeps the node and label IDs predictable across tests.
            Database.Fresh();
        }

        [Fact]
        public void CustomIdsMatchTheFieldOrTheSamplesNodesAndNarrowByFlags()
        {
            // Node 1 belongs to job 5 and node 2 to job 6, so the sample below can reach node 2
            // through its job.
            new JobWorkflowNodeDataController().InsertMany(new List<JobWorkflowNode> { new JobWorkflowNode { JobID = 5 }, new JobWorkflowNode { JobID = 6 } });
            // Sample 70 of job 6 is inserted with raw SQL because the sample lookup needs a row
            // linking a sample to a job.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Sample (SampleID, JobID) VALUES (70, 6)");
            var labels = new JobWorkflowNodeLabelDataController();
            // Label 1 is on node 1 and labels 2 and 3 are on node 2; only label 3 has flags 2.
            labels.InsertMany(new List<JobWorkflowNodeLabel>
            {
                new JobWorkflowNodeLabel { JobWorkflowNodeID = 1, Flags = 1 }, new JobWorkflowNodeLabel { JobWorkflowNodeID = 2, Flags = 1 }, new JobWorkflowNodeLabel { JobWorkflowNodeID = 2, Flags = 2 }
            });

            string nodeIDs = Global.XMLStringBuilder("IDs", "ID", new List<string> { "1", "2" });
            // Labels on nodes 1 or 2 with flags 1 give 1 and 2; label 3 is dropped because its
            // flags are 2.
            Assert.Equal(new[] { 1, 2 }, labels.GetManyJobWorkflowNodeLabelByCustomIDs(nodeIDs, JobWorkflowNodeLabelGetMany.JobWorkflowNodeID, null, 1).Select(l => l.JobWorkflowNodeLabelID));
            string samples = Global.XMLStringBuilder("IDs", "ID", new List<string> { "70" });
            // Sample 70 leads to job 6, then to node 2 and its labels 2 and 3; with no flags
            // given, both stay.
            Assert.Equal(new[] { 2, 3 }, labels.GetManyJobWorkflowNodeLabelByCustomIDs(samples, JobWorkflowNodeLabelGetMany.SampleID).Select(l => l.JobWorkflowNodeLabelID));
        }

        [Fact]
        public void SearchByJobKeepsTheLabelsOfTheJobsNodes()
        {
            new JobWorkflowNodeDataController().InsertMany(new List<JobWorkflowNode> { new JobWorkflowNode { JobID = 5 }, new JobWorkflowNode { JobID = 6 } });
            var labels = new JobWorkflowNodeLabelDataController();
            labels.InsertMany(new List<JobWorkflowNodeLabel> { new JobWorkflowNodeLabel { JobWorkflowNodeID = 1 }, new JobWorkflowNodeLabel { JobWorkflowNodeID = 2 }, new JobWorkflowNodeLabel { JobWorkflowNodeID = 1 } });
            var search = Records.EmptySearch();

            // Job 5 owns only node 1, so labels 1 and 3 match and label 2 on node 2 does not.
            search.SearchInts[(int)WorkflowNodeLabelInts.JobID] = 5;
            Assert.Equal(new[] { 1, 3 }, labels.Search(search).Select(l => l.JobWorkflowNodeLabelID));
        }
    }
}
