/*
 * Emulates one ARM9 routine on a RecompContext, keeping its registers, flags, stack memory and
 * Scheduler.Cycles in step with the modeled CPU. After saving R3–R7 and the return address and
 * reserving a 984-byte frame, it runs two matching phases: each checks a frame address against the
 * range 2 << 24 to 9 << 22, picks one of three 160-byte frame buffers, builds a word through
 * FUN_0202E01C, FUN_0202DD10 and FUN_0202E040, and hands it to FUN_0201B5A4 or FUN_0201B5D4 with a
 * pointer to a frame slot. The words then read from those slots supply the base pointers for two
 * FUN_01FF97B4 calls that take the caller's R1 and R2, after which FUN_02026730 and FUN_0202674C
 * receive frame addresses before the registers are restored. Each call is wrapped in
 * PushActiveCall/PopActiveCall with an unwinding check, and the entry block turns a pending resume
 * key into a jump to the site after the matching call, so a run can stop and later continue
 * mid-way.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are ctx.R0, ctx.R1, ctx.R2 and ctx.R14 as they stand on entry: R0 moves to R5 and
        /// is the second argument of every FUN_0202E01C call, R1 moves to R4 and R2 to R6 for the
        /// two FUN_01FF97B4 calls, and R14 is saved on the stack as the return target. On a normal
        /// exit R3–R7 are reloaded from the words saved on entry and R13 is raised by the same 1008
        /// bytes it was lowered by.
        /// </summary>
        public static void FUN_02025F8C(RecompContext ctx)
        {
            // Entry is reported under key 33709964u, the same value later passed to NoteBlock and
            // HandleEvents.
            Recomp.NoteEntry(33709964u);
            // The entry link register with bit 0 cleared; the popped return target is compared
            // with it at the end, so a plain return exits through the final CPSR write while any
            // other target is dispatched. Example: an entry R14 of 101 gives 100 here.
            uint gen0 = ctx.R14 & ~1u;
            // Resume keys are only consumed when one is pending; each key equals the number passed
            // to PushActiveCall before one of the calls below, and its goto lands on the label
            // right after that call, so the steps before it are not repeated. Keys are tried in
            // call order and the first one taken decides the jump.
            if (Recomp.HasPendingResume)
            {
                // Example: key 33710000u matches PushActiveCall(33710000u) around the FUN_02026CE8
                // call in the opening block, so resuming continues at site_02026360 with whatever
                // register values ctx holds at that moment.
                if (Recomp.TakePendingResume(33710000u))
                    goto site_02026360;
                if (Recomp.TakePendingResume(33710022u))
                    goto site_02026372;
                if (Recomp.TakePendingResume(33710040u))
                    goto site_0202637e;
                if (Recomp.TakePendingResume(33710050u))
                    goto site_02026382;
                if (Recomp.TakePendingResume(33710058u))
                    goto site_02026386;
                if (Recomp.TakePendingResume(33710060u))
                    goto site_0202638c;
                if (Recomp.TakePendingResume(33710074u))
                    goto site_02026394;
                if (Recomp.TakePendingResume(33710082u))
                    goto site_02026398;
                if (Recomp.TakePendingResume(33710090u))
                    goto site_0202639c;
                if (Recomp.TakePendingResume(33710092u))
                    goto site_020263a0;
                if (Recomp.TakePendingResume(33710106u))
                    goto site_020263a8;
                if (Recomp.TakePendingResume(33710116u))
                    goto site_020263ac;
                if (Recomp.TakePendingResume(33710124u))
                    goto site_020263b0;
                if (Recomp.TakePendingResume(33710132u))
                    goto site_020263b4;
                if (Recomp.TakePendingResume(33710142u))
                    goto site_020263b8;
                if (Recomp.TakePendingResume(33710150u))
                    goto site_020263bc;
                if (Recomp.TakePendingResume(33710160u))
                    goto site_020263c0;
                if (Recomp.TakePendingResume(33710182u))
                    goto site_020263c4;
                if (Recomp.TakePendingResume(33710200u))
                    goto site_020263c8;
                if (Recomp.TakePendingResume(33710210u))
                    goto site_020263cc;
                if (Recomp.TakePendingResume(33710218u))
                    goto site_020263d0;
                if (Recomp.TakePendingResume(33710220u))
                    goto site_020263d4;
                if (Recomp.TakePendingResume(33710234u))
                    goto site_020263d8;
                if (Recomp.TakePendingResume(33710242u))
                    goto site_020263dc;
                if (Recomp.TakePendingResume(33710250u))
                    goto site_020263e0;
                if (Recomp.TakePendingResume(33710252u))
                    goto site_020263e4;
                if (Recomp.TakePendingResume(33710266u))
                    goto site_020263ec;
                if (Recomp.TakePendingResume(33710276u))
                    goto site_020263f0;
                if (Recomp.TakePendingResume(33710284u))
                    goto site_020263f4;
                if (Recomp.TakePendingResume(33710292u))
                    goto site_020263f8;
                if (Recomp.TakePendingResume(33710302u))
                    goto site_020263fc;
                if (Recomp.TakePendingResume(33710310u))
                    goto site_02026400;
                if (Recomp.TakePendingResume(33710322u))
                    goto site_02026404;
                if (Recomp.TakePendingResume(33710338u))
                    goto site_02026408;
                if (Recomp.TakePendingResume(33710344u))
                    goto site_0202640c;
                if (Recomp.TakePendingResume(33710350u))
                    goto site_02026410;
            }
            // Charges fetch cycles for the prologue and the first straight-line run in two pieces,
            // 10 and 6 fetches counted from two different start points.
            Scheduler.Cycles += CPUTiming.FetchCycles(33709952u, 10, true) + CPUTiming.FetchCycles(33709984u, 6, true);
            // NoteBlock and the event check run only on a fresh entry; a resumed run has already
            // jumped past them.
            Recomp.NoteBlock(ctx, 33709964u);
            // Pending scheduler events are serviced once the accumulated cycle count reaches
            // NextEvent, before any register is saved, so a handler sees the caller's registers
            // and stack as they were on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33709964u);
            // gen37 keeps the entry stack pointer so all six saves are addressed from one fixed
            // base.
            uint gen37 = ctx.R13;
            // Pushes six words: R3 at the lowest address up to R14 at the highest, starting 24
            // bytes below the entry R13. The epilogue reads them back from the same offsets in the
            // same order, so both layouts must match.
            uint ptr_02025f94 = gen37 - 24u;
            Memory.Write32(ptr_02025f94, ctx.R3);
            Memory.Write32(ptr_02025f94 + 4u, ctx.R4);
            Memory.Write32(ptr_02025f94 + 8u, ctx.R5);
            Memory.Write32(ptr_02025f94 + 12u, ctx.R6);
            Memory.Write32(ptr_02025f94 + 16u, ctx.R7);
            // Saving R14 in memory matters because every call below overwrites ctx.R14 with its
            // own return key; the epilogue takes its return target from this stack word.
            Memory.Write32(ptr_02025f94 + 20u, ctx.R14);
            // SequentialSaving is subtracted so the six-word store costs less than six separate
            // word writes; the same call with false is subtracted on the reload in the epilogue.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_02025f94, 6, true);
            // After the three subtractions (24 + 508 + 476) R13 sits 1008 bytes below its entry
            // value. Offsets 0, 4, 8, 12, 16 and 20 hold single words, and six 160-byte buffers
            // start at 24, 184, 344, 504, 664 and 824, the last ending at 984 where the saved
            // registers begin.
            ctx.R13 = gen37 - 24u;
            // The 984-byte reservation is split into 508 and 476; the epilogue adds back the same
            // two amounts, so both sides must change together.
            ctx.R13 -= 508u;
            ctx.R13 -= 476u;
            // R4 and R5 hold the caller's R1 and R0 across all calls below, since those registers
            // are saved here and restored in the epilogue; R6 does the same for R2 a few steps on.
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33710356u);
            // Charged as a word read, but the constant goes straight into R1; it is stored at
            // [sp+12], the slot whose address the first phase tests and later passes to
            // FUN_0202674C.
            ctx.R1 = 34581420u;
            ctx.R5 = ctx.R0;
            Memory.Write32(ctx.R13 + 12u, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33710360u);
            // This constant is stored at [sp+0], the slot whose address the second phase tests and
            // later passes to FUN_02026730.
            ctx.R1 = 34581436u;
            // Adding zero copies R2 into R6 while producing ADDS-style flags; with a zero operand
            // the carry test gen50 < gen48 and the overflow test both come out false. Example: R2
            // = 5 gives 5 + 0 = 5, which is not below 5, so C is false.
            uint gen48 = ctx.R2;
            uint gen49 = 0u;
            uint gen50 = gen48 + gen49;
            ctx.C = gen50 < gen48;
            ctx.V = (int)((gen48 ^ gen50) & (gen49 ^ gen50)) < 0;
            ctx.R6 = gen50;
            // R0 becomes zero with N and Z set from it, and that zero fills the slots at 16, 20, 4
            // and 8. [sp+4] is read at site_020263bc before the second phase stores into it, so
            // this zero is what that test sees when nothing has written there since.
            uint gen51 = 0u;
            ctx.N = (int)gen51 < 0;
            ctx.Z = gen51 == 0u;
            ctx.R0 = gen51;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R1);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710000u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33709984u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                // Return keys are the PushActiveCall value plus one, e.g. 33710000 + 1 = 33710001;
                // bit 0 of a return target is the bit the final CPSR write copies into the Thumb
                // flag.
                ctx.R14 = 33710001u;
                // PushActiveCall/PopActiveCall bracket the callee with the same key the entry
                // block tests, so an unwind can be tied to this exact call site.
                Recomp.PushActiveCall(33710000u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                // If the call left an unwind in progress, TryResumeAt with this site's key decides
                // whether execution goes on here; when it returns false the routine returns at
                // once without running the epilogue, as every later call site does too.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710000u))
                    return;
            }
            // First phase: R0 is the address of [sp+12] and the tests below pick one of three
            // buffers from where it falls. Example: 2 << 24 is 33554432 and 9 << 22 is 37748736;
            // an address below the first or above the second goes to site_020263a0, one in
            // between, both ends included, calls FUN_02026E10.
            site_02026360:
            Scheduler.Cycles += CPUTiming.FetchCycles(33709984u, 5, true);
            ctx.R1 = 2u;
            ctx.R0 = ctx.R13 + 12u;
            ctx.R1 <<= 24;
            uint gen76 = ctx.R0;
            uint gen77 = ctx.R1;
            // C is true when R0 >= 2 << 24 as unsigned values; false means the address lies below
            // the range.
            ctx.C = gen76 >= gen77;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710092u, true);
                goto site_020263a0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33709984u, 3, true) + CPUTiming.FetchCycles(33710016u, 1, true);
            ctx.R1 = 9u;
            ctx.R1 <<= 22;
            uint gen86 = ctx.R0;
            uint gen87 = ctx.R1;
            uint gen88 = gen86 - gen87;
            ctx.N = (int)gen88 < 0;
            ctx.Z = gen88 == 0u;
            ctx.C = gen86 >= gen87;
            ctx.V = (int)((gen86 ^ gen87) & (gen86 ^ gen88)) < 0;
            // C && !Z is the unsigned "higher" test: taken only when R0 is strictly above 9 << 22,
            // so R0 equal to 37748736 still falls through to FUN_02026E10.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710092u, true);
                goto site_020263a0;
            }
            // FUN_02026E10 receives R0 = sp+12 and R1 = 9 << 22; its R0 result chooses the buffer
            // below.
            Scheduler.Cycles += CPUTiming.FetchCycles(33710016u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713680u, true);
            ctx.R14 = 33710023u;
            Recomp.PushActiveCall(33710022u);
            Funcs.FUN_02026E10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710022u))
                return;
            site_02026372:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710016u, 2, true);
            uint gen93 = ctx.R0;
            ctx.Z = gen93 == 0u;
            // Zero from FUN_02026E10 selects the buffer at sp+664 with an argument of 1, nonzero
            // selects sp+504 with -1; the out-of-range path uses sp+824 with -1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710060u, true);
                goto site_0202638c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33710016u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33710364u);
            // Charged as a word read, the pointer 34581324 is placed in R2 and the word it holds
            // becomes FUN_0202E01C's third argument; all three first-phase buffer paths read this
            // same word.
            ctx.R2 = 34581324u;
            // R7 keeps the buffer address across the three calls that follow, each of which takes
            // it again in R0; R7 itself is restored for the caller by the epilogue.
            ctx.R7 = ctx.R13 + 504u;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = ctx.R7;
            // Adds zero to copy R5, the caller's entry R0, into R1 as the second argument; C and V
            // come out false while N and Z follow its sign and zero value.
            uint gen103 = ctx.R5;
            uint gen104 = 0u;
            uint gen105 = gen103 + gen104;
            ctx.N = (int)gen105 < 0;
            ctx.Z = gen105 == 0u;
            ctx.C = gen105 < gen103;
            ctx.V = (int)((gen103 ^ gen105) & (gen104 ^ gen105)) < 0;
            ctx.R1 = gen105;
            // First of three calls on one buffer: FUN_0202E01C(buffer, caller R0, loaded word),
            // then FUN_0202DD10(buffer, R1), then FUN_0202E040(buffer); all six buffer paths in
            // both phases use this order.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 33710041u;
            Recomp.PushActiveCall(33710040u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710040u))
                return;
            site_0202637e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710016u, 4, true) + CPUTiming.FetchCycles(33710048u, 1, true);
            ctx.R1 = 0u;
            uint gen111 = ctx.R7;
            uint gen112 = 0u;
            uint gen113 = gen111 + gen112;
            ctx.C = gen113 < gen111;
            ctx.V = (int)((gen111 ^ gen113) & (gen112 ^ gen113)) < 0;
            ctx.R0 = gen113;
            // ~0 is 0xFFFFFFFF, -1 as a signed word, so N ends set and Z clear.
            uint gen114 = ~ctx.R1;
            ctx.N = (int)gen114 < 0;
            ctx.Z = gen114 == 0u;
            ctx.R1 = gen114;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 33710051u;
            Recomp.PushActiveCall(33710050u);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710050u))
                return;
            site_02026382:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710048u, 4, true);
            // FUN_0202DD10's R0 result is kept at [sp+16], the word later handed to FUN_0201B5A4;
            // R0 is then reloaded with the buffer for FUN_0202E040.
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            uint gen119 = ctx.R7;
            uint gen120 = 0u;
            uint gen121 = gen119 + gen120;
            ctx.N = (int)gen121 < 0;
            ctx.Z = gen121 == 0u;
            ctx.C = gen121 < gen119;
            ctx.V = (int)((gen119 ^ gen121) & (gen120 ^ gen121)) < 0;
            ctx.R0 = gen121;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33710059u;
            Recomp.PushActiveCall(33710058u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710058u))
                return;
            // FUN_0202E040's R0 is not kept, since R0 is reloaded at the join; control goes to
            // site_020263b0 with the other first-phase paths.
            site_02026386:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710048u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33710124u, true);
            goto site_020263b0;
            // Path for a zero result from FUN_02026E10: the same three calls but on the buffer at
            // sp+664 and with 1 instead of -1 as FUN_0202DD10's second argument.
            site_0202638c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710048u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33710364u);
            ctx.R2 = 34581324u;
            ctx.R7 = ctx.R13 + 664u;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = ctx.R7;
            uint gen127 = ctx.R5;
            uint gen128 = 0u;
            uint gen129 = gen127 + gen128;
            ctx.N = (int)gen129 < 0;
            ctx.Z = gen129 == 0u;
            ctx.C = gen129 < gen127;
            ctx.V = (int)((gen127 ^ gen129) & (gen128 ^ gen129)) < 0;
            ctx.R1 = gen129;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 33710075u;
            Recomp.PushActiveCall(33710074u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710074u))
                return;
            site_02026394:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710048u, 3, true) + CPUTiming.FetchCycles(33710080u, 1, true);
            uint gen135 = ctx.R7;
            uint gen136 = 0u;
            uint gen137 = gen135 + gen136;
            ctx.C = gen137 < gen135;
            ctx.V = (int)((gen135 ^ gen137) & (gen136 ^ gen137)) < 0;
            ctx.R0 = gen137;
            // R1 = 1 with N and Z both cleared from that value.
            uint gen138 = 1u;
            ctx.N = (int)gen138 < 0;
            ctx.Z = gen138 == 0u;
            ctx.R1 = gen138;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 33710083u;
            Recomp.PushActiveCall(33710082u);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710082u))
                return;
            site_02026398:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710080u, 4, true);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            uint gen143 = ctx.R7;
            uint gen144 = 0u;
            uint gen145 = gen143 + gen144;
            ctx.N = (int)gen145 < 0;
            ctx.Z = gen145 == 0u;
            ctx.C = gen145 < gen143;
            ctx.V = (int)((gen143 ^ gen145) & (gen144 ^ gen145)) < 0;
            ctx.R0 = gen145;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33710091u;
            Recomp.PushActiveCall(33710090u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710090u))
                return;
            site_0202639c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710080u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33710124u, true);
            goto site_020263b0;
            // Path for an address outside 2 << 24 through 9 << 22: buffer at sp+824 and argument
            // -1, otherwise the same steps as the sp+504 path.
            site_020263a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710080u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33710364u);
            ctx.R2 = 34581324u;
            ctx.R7 = ctx.R13 + 824u;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = ctx.R7;
            uint gen151 = ctx.R5;
            uint gen152 = 0u;
            uint gen153 = gen151 + gen152;
            ctx.N = (int)gen153 < 0;
            ctx.Z = gen153 == 0u;
            ctx.C = gen153 < gen151;
            ctx.V = (int)((gen151 ^ gen153) & (gen152 ^ gen153)) < 0;
            ctx.R1 = gen153;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 33710107u;
            Recomp.PushActiveCall(33710106u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710106u))
                return;
            site_020263a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710080u, 3, true) + CPUTiming.FetchCycles(33710112u, 2, true);
            ctx.R1 = 0u;
            uint gen159 = ctx.R7;
            uint gen160 = 0u;
            uint gen161 = gen159 + gen160;
            ctx.C = gen161 < gen159;
            ctx.V = (int)((gen159 ^ gen161) & (gen160 ^ gen161)) < 0;
            ctx.R0 = gen161;
            uint gen162 = ~ctx.R1;
            ctx.N = (int)gen162 < 0;
            ctx.Z = gen162 == 0u;
            ctx.R1 = gen162;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 33710117u;
            Recomp.PushActiveCall(33710116u);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710116u))
                return;
            site_020263ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710112u, 4, true);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            uint gen167 = ctx.R7;
            uint gen168 = 0u;
            uint gen169 = gen167 + gen168;
            ctx.N = (int)gen169 < 0;
            ctx.Z = gen169 == 0u;
            ctx.C = gen169 < gen167;
            ctx.V = (int)((gen167 ^ gen169) & (gen168 ^ gen169)) < 0;
            ctx.R0 = gen169;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33710125u;
            Recomp.PushActiveCall(33710124u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710124u))
                return;
            // Joins all three first-phase paths: R0 is the word stored at [sp+16] and R1 points at
            // the slot [sp+20], whose word later supplies the base pointer for the first
            // FUN_01FF97B4 call.
            site_020263b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710112u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R1 = ctx.R13 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33666468u, true);
            ctx.R14 = 33710133u;
            Recomp.PushActiveCall(33710132u);
            Funcs.FUN_0201B5A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710132u))
                return;
            site_020263b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710112u, 2, true);
            // A nonzero result from FUN_0201B5A4 skips cleanup and goes straight to site_020263bc;
            // zero hands [sp+16] to FUN_02026CE8, clears that slot and calls FUN_02004C7C.
            uint gen183 = ctx.R0;
            uint gen184 = 0u;
            uint gen185 = gen183 - gen184;
            ctx.N = (int)gen185 < 0;
            ctx.Z = gen185 == 0u;
            ctx.C = gen183 >= gen184;
            ctx.V = (int)((gen183 ^ gen184) & (gen183 ^ gen185)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710150u, true);
                goto site_020263bc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33710112u, 3, true);
            // R0 is reloaded from [sp+16] because it now holds FUN_0201B5A4's result.
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 33710143u;
            Recomp.PushActiveCall(33710142u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710142u))
                return;
            site_020263b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710112u, 1, true) + CPUTiming.FetchCycles(33710144u, 3, true);
            // The slot is zeroed after FUN_02026CE8 so [sp+16] no longer holds the word just
            // passed to it; FUN_02004C7C is then called with R0 = 0.
            uint gen189 = 0u;
            ctx.N = (int)gen189 < 0;
            ctx.Z = gen189 == 0u;
            ctx.R0 = gen189;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33574012u, true);
            ctx.R14 = 33710151u;
            Recomp.PushActiveCall(33710150u);
            Funcs.FUN_02004C7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710150u))
                return;
            // Reads [sp+4], and FUN_02026CE8 is called on it only when it is nonzero, the same
            // cleanup the first phase applies to [sp+16].
            site_020263bc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710144u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint gen194 = ctx.R0;
            uint gen195 = 0u;
            uint gen196 = gen194 - gen195;
            ctx.N = (int)gen196 < 0;
            ctx.Z = gen196 == 0u;
            ctx.C = gen194 >= gen195;
            ctx.V = (int)((gen194 ^ gen195) & (gen194 ^ gen196)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710160u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33710144u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 33710161u;
                Recomp.PushActiveCall(33710160u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710160u))
                    return;
            }
            // Second phase repeats the first with other slots: it tests the address of [sp+0],
            // uses buffers at sp+24, sp+184 and sp+344, reads its third argument through 34581328,
            // keeps FUN_0202DD10's result at [sp+4] and passes a pointer to [sp+8] to
            // FUN_0201B5D4.
            site_020263c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710144u, 5, true);
            ctx.R1 = 2u;
            ctx.R0 = ctx.R13;
            ctx.R1 <<= 24;
            uint gen207 = ctx.R0;
            uint gen208 = ctx.R1;
            ctx.C = gen207 >= gen208;
            // Same lower bound as the first phase: an address below 2 << 24 takes the sp+344 path.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710252u, true);
                goto site_020263e4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33710144u, 3, true) + CPUTiming.FetchCycles(33710176u, 1, true);
            ctx.R1 = 9u;
            ctx.R1 <<= 22;
            uint gen217 = ctx.R0;
            uint gen218 = ctx.R1;
            uint gen219 = gen217 - gen218;
            ctx.N = (int)gen219 < 0;
            ctx.Z = gen219 == 0u;
            ctx.C = gen217 >= gen218;
            ctx.V = (int)((gen217 ^ gen218) & (gen217 ^ gen219)) < 0;
            // An address strictly above 9 << 22 also takes the sp+344 path.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710252u, true);
                goto site_020263e4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33710176u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713680u, true);
            ctx.R14 = 33710183u;
            Recomp.PushActiveCall(33710182u);
            Funcs.FUN_02026E10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710182u))
                return;
            site_020263c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710176u, 2, true);
            uint gen224 = ctx.R0;
            ctx.Z = gen224 == 0u;
            // Zero from FUN_02026E10 selects sp+184 with argument 1; nonzero selects sp+24 with
            // -1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710220u, true);
                goto site_020263d4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33710176u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33710368u);
            // Pointer 34581328, four above the first phase's 34581324; the word it holds is the
            // third argument of each second-phase FUN_0202E01C call.
            ctx.R2 = 34581328u;
            ctx.R7 = ctx.R13 + 24u;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = ctx.R7;
            uint gen234 = ctx.R5;
            uint gen235 = 0u;
            uint gen236 = gen234 + gen235;
            ctx.N = (int)gen236 < 0;
            ctx.Z = gen236 == 0u;
            ctx.C = gen236 < gen234;
            ctx.V = (int)((gen234 ^ gen236) & (gen235 ^ gen236)) < 0;
            ctx.R1 = gen236;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 33710201u;
            Recomp.PushActiveCall(33710200u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710200u))
                return;
            site_020263c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710176u, 4, true) + CPUTiming.FetchCycles(33710208u, 1, true);
            ctx.R1 = 0u;
            uint gen242 = ctx.R7;
            uint gen243 = 0u;
            uint gen244 = gen242 + gen243;
            ctx.C = gen244 < gen242;
            ctx.V = (int)((gen242 ^ gen244) & (gen243 ^ gen244)) < 0;
            ctx.R0 = gen244;
            uint gen245 = ~ctx.R1;
            ctx.N = (int)gen245 < 0;
            ctx.Z = gen245 == 0u;
            ctx.R1 = gen245;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 33710211u;
            Recomp.PushActiveCall(33710210u);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710210u))
                return;
            site_020263cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710208u, 4, true);
            // Result kept at [sp+4], the word later passed to FUN_0201B5D4 and, when that returns
            // zero, to FUN_02026CE8.
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            uint gen250 = ctx.R7;
            uint gen251 = 0u;
            uint gen252 = gen250 + gen251;
            ctx.N = (int)gen252 < 0;
            ctx.Z = gen252 == 0u;
            ctx.C = gen252 < gen250;
            ctx.V = (int)((gen250 ^ gen252) & (gen251 ^ gen252)) < 0;
            ctx.R0 = gen252;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33710219u;
            Recomp.PushActiveCall(33710218u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710218u))
                return;
            // Joins the other second-phase paths at site_020263f4 after FUN_0202E040.
            site_020263d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710208u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33710284u, true);
            goto site_020263f4;
            // Zero-result path of the second phase: buffer sp+184, argument 1.
            site_020263d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710208u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33710368u);
            ctx.R2 = 34581328u;
            ctx.R7 = ctx.R13 + 184u;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = ctx.R7;
            uint gen258 = ctx.R5;
            uint gen259 = 0u;
            uint gen260 = gen258 + gen259;
            ctx.N = (int)gen260 < 0;
            ctx.Z = gen260 == 0u;
            ctx.C = gen260 < gen258;
            ctx.V = (int)((gen258 ^ gen260) & (gen259 ^ gen260)) < 0;
            ctx.R1 = gen260;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 33710235u;
            Recomp.PushActiveCall(33710234u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710234u))
                return;
            site_020263d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710208u, 3, true) + CPUTiming.FetchCycles(33710240u, 1, true);
            uint gen266 = ctx.R7;
            uint gen267 = 0u;
            uint gen268 = gen266 + gen267;
            ctx.C = gen268 < gen266;
            ctx.V = (int)((gen266 ^ gen268) & (gen267 ^ gen268)) < 0;
            ctx.R0 = gen268;
            uint gen269 = 1u;
            ctx.N = (int)gen269 < 0;
            ctx.Z = gen269 == 0u;
            ctx.R1 = gen269;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 33710243u;
            Recomp.PushActiveCall(33710242u);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710242u))
                return;
            site_020263dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710240u, 4, true);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            uint gen274 = ctx.R7;
            uint gen275 = 0u;
            uint gen276 = gen274 + gen275;
            ctx.N = (int)gen276 < 0;
            ctx.Z = gen276 == 0u;
            ctx.C = gen276 < gen274;
            ctx.V = (int)((gen274 ^ gen276) & (gen275 ^ gen276)) < 0;
            ctx.R0 = gen276;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33710251u;
            Recomp.PushActiveCall(33710250u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710250u))
                return;
            site_020263e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710240u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33710284u, true);
            goto site_020263f4;
            // Out-of-range path of the second phase: buffer sp+344, argument -1.
            site_020263e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710240u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33710368u);
            ctx.R2 = 34581328u;
            ctx.R7 = ctx.R13 + 344u;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = ctx.R7;
            uint gen282 = ctx.R5;
            uint gen283 = 0u;
            uint gen284 = gen282 + gen283;
            ctx.N = (int)gen284 < 0;
            ctx.Z = gen284 == 0u;
            ctx.C = gen284 < gen282;
            ctx.V = (int)((gen282 ^ gen284) & (gen283 ^ gen284)) < 0;
            ctx.R1 = gen284;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 33710267u;
            Recomp.PushActiveCall(33710266u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710266u))
                return;
            site_020263ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710240u, 3, true) + CPUTiming.FetchCycles(33710272u, 2, true);
            ctx.R1 = 0u;
            uint gen290 = ctx.R7;
            uint gen291 = 0u;
            uint gen292 = gen290 + gen291;
            ctx.C = gen292 < gen290;
            ctx.V = (int)((gen290 ^ gen292) & (gen291 ^ gen292)) < 0;
            ctx.R0 = gen292;
            uint gen293 = ~ctx.R1;
            ctx.N = (int)gen293 < 0;
            ctx.Z = gen293 == 0u;
            ctx.R1 = gen293;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 33710277u;
            Recomp.PushActiveCall(33710276u);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710276u))
                return;
            site_020263f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710272u, 4, true);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            uint gen298 = ctx.R7;
            uint gen299 = 0u;
            uint gen300 = gen298 + gen299;
            ctx.N = (int)gen300 < 0;
            ctx.Z = gen300 == 0u;
            ctx.C = gen300 < gen298;
            ctx.V = (int)((gen298 ^ gen300) & (gen299 ^ gen300)) < 0;
            ctx.R0 = gen300;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33710285u;
            Recomp.PushActiveCall(33710284u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710284u))
                return;
            // R0 is the word from [sp+4] and R1 points at [sp+8], whose word later supplies the
            // base pointer for the second FUN_01FF97B4 call.
            site_020263f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710272u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = ctx.R13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33666516u, true);
            ctx.R14 = 33710293u;
            Recomp.PushActiveCall(33710292u);
            Funcs.FUN_0201B5D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710292u))
                return;
            // Nonzero from FUN_0201B5D4 goes straight to site_02026400; zero runs the same cleanup
            // as the first phase, on [sp+4].
            site_020263f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710272u, 2, true);
            uint gen312 = ctx.R0;
            uint gen313 = 0u;
            uint gen314 = gen312 - gen313;
            ctx.N = (int)gen314 < 0;
            ctx.Z = gen314 == 0u;
            ctx.C = gen312 >= gen313;
            ctx.V = (int)((gen312 ^ gen313) & (gen312 ^ gen314)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33710310u, true);
                goto site_02026400;
            }
            // R0 is reloaded from [sp+4] because it now holds FUN_0201B5D4's result.
            Scheduler.Cycles += CPUTiming.FetchCycles(33710272u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 33710303u;
            Recomp.PushActiveCall(33710302u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710302u))
                return;
            // [sp+4] is cleared after FUN_02026CE8 and FUN_02004C7C is called with R0 = 0.
            site_020263fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710272u, 1, true) + CPUTiming.FetchCycles(33710304u, 3, true);
            uint gen318 = 0u;
            ctx.N = (int)gen318 < 0;
            ctx.Z = gen318 == 0u;
            ctx.R0 = gen318;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33574012u, true);
            ctx.R14 = 33710311u;
            Recomp.PushActiveCall(33710310u);
            Funcs.FUN_02004C7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710310u))
                return;
            // Both phases done: the word from [sp+20] is used as a base pointer. First
            // FUN_01FF97B4 call: R0 = word at base+20, R1 = caller's entry R1 kept in R4, R2 =
            // word at base+16.
            site_02026400:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710304u, 6, true);
            ctx.R2 = Loads.Word(ctx.R13 + 20u);
            uint gen323 = ctx.R4;
            uint gen324 = 0u;
            uint gen325 = gen323 + gen324;
            ctx.N = (int)gen325 < 0;
            ctx.Z = gen325 == 0u;
            ctx.C = gen325 < gen323;
            ctx.V = (int)((gen323 ^ gen325) & (gen324 ^ gen325)) < 0;
            ctx.R1 = gen325;
            // R0 must be loaded before R2 is replaced, since both loads use the old R2 as their
            // base.
            ctx.R0 = Loads.Word(ctx.R2 + 20u);
            ctx.R2 = Loads.Word(ctx.R2 + 16u);
            // A flat 2 cycles is added here rather than a JumpCycles charge for this call.
            Scheduler.Cycles += 2L;
            ctx.R14 = 33710323u;
            Recomp.PushActiveCall(33710322u);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710322u))
                return;
            // Second FUN_01FF97B4 call: base from [sp+8], R0 = word at base+12, R1 = caller's
            // entry R2 kept in R6, R2 = word at base+8 with bit 0 cleared.
            site_02026404:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710304u, 7, true) + CPUTiming.FetchCycles(33710336u, 1, true);
            ctx.R2 = Loads.Word(ctx.R13 + 8u);
            // Only V is computed from this zero add; N, Z and C are set by the shift below.
            uint gen333 = ctx.R6;
            uint gen334 = 0u;
            uint gen335 = gen333 + gen334;
            ctx.V = (int)((gen333 ^ gen335) & (gen334 ^ gen335)) < 0;
            ctx.R1 = gen335;
            ctx.R0 = Loads.Word(ctx.R2 + 12u);
            ctx.R2 = Loads.Word(ctx.R2 + 8u);
            // Shifting right then left by one clears bit 0. Example: 11 becomes 5 and then 10,
            // while an even 10 stays 10. C takes bit 31 of the value after the right shift, which
            // that shift has already cleared.
            ctx.R2 >>= 1;
            uint gen337 = ctx.R2 << 1;
            ctx.N = (int)gen337 < 0;
            ctx.Z = gen337 == 0u;
            ctx.C = (ctx.R2 & 0x80000000u) != 0;
            ctx.R2 = gen337;
            Scheduler.Cycles += 2L;
            ctx.R14 = 33710339u;
            Recomp.PushActiveCall(33710338u);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710338u))
                return;
            // FUN_02026730 gets R0 = sp, the slot first written with 34581436, and FUN_0202674C
            // then gets sp+12, the slot first written with 34581420; both run after every other
            // call.
            site_02026408:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710336u, 3, true);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33711920u, true);
            ctx.R14 = 33710345u;
            Recomp.PushActiveCall(33710344u);
            Funcs.FUN_02026730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710344u))
                return;
            site_0202640c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33710336u, 3, true);
            ctx.R0 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33711948u, true);
            ctx.R14 = 33710351u;
            Recomp.PushActiveCall(33710350u);
            Funcs.FUN_0202674C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33710350u))
                return;
            // Epilogue: frees the 984-byte frame in the same two steps it was reserved, then
            // reloads R3–R7 and the return target from the six words saved on entry.
            site_02026410:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33710336u, 3, true);
            ctx.R13 += 508u;
            ctx.R13 += 476u;
            uint gen347 = ctx.R13;
            uint gen348 = gen347;
            ctx.R3 = Memory.Read32(gen348);
            ctx.R4 = Memory.Read32(gen348 + 4u);
            ctx.R5 = Memory.Read32(gen348 + 8u);
            ctx.R6 = Memory.Read32(gen348 + 12u);
            ctx.R7 = Memory.Read32(gen348 + 16u);
            // The saved R14 word is read into a local as the return target; ctx.R14 is not
            // reloaded here.
            uint target_02026414 = Memory.Read32(gen348 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(gen348, 6, false);
            // Adding 24 back leaves R13 equal to its entry value, 1008 bytes above where the body
            // ran.
            ctx.R13 = gen347 + 24u;
            // Jump cost depends on bit 0 of the target, the same bit later copied into the Thumb
            // flag.
            Scheduler.Cycles += CPUTiming.JumpCycles(target_02026414, (target_02026414 & 1u) != 0);
            // A target that equals the entry R14 once bit 0 is cleared is a plain return and skips
            // the dispatch; any other value is treated as a jump taken by the return.
            if ((target_02026414 & ~1u) != gen0)
            {
                // Targets that match a label inside this routine continue there directly. Example:
                // a target of 33710001 clears to 33710000 and goes to site_02026360.
                switch (target_02026414 & ~1u)
                {
                    case 33710000u:
                        goto site_02026360;
                    case 33710060u:
                        goto site_0202638c;
                    case 33710092u:
                        goto site_020263a0;
                    case 33710124u:
                        goto site_020263b0;
                    case 33710150u:
                        goto site_020263bc;
                    case 33710160u:
                        goto site_020263c0;
                    case 33710220u:
                        goto site_020263d4;
                    case 33710252u:
                        goto site_020263e4;
                    case 33710284u:
                        goto site_020263f4;
                    case 33710310u:
                        goto site_02026400;
                }
                // A target inside this routine's span that is none of the listed labels has
                // nowhere to land, so Recomp.JumpError is thrown with the routine's name and key
                // 33710354u.
                if ((target_02026414 & ~1u) is >= 33709966u and <= 33710370u)
                    throw Recomp.JumpError("FUN_02025F8C", 33710354u, target_02026414);
                // Outside targets go through IndirectJump; the R14 value captured just before it
                // and the entry R14 in gen0 are then passed to TailJump.
                uint gen349 = ctx.R14;
                Recomp.IndirectJump(ctx, target_02026414);
                Recomp.TailJump(ctx, gen349, gen0);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address and keeps
            // every other bit.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target_02026414 & 1u) << 5), 0xFF);
        }
    }
}
