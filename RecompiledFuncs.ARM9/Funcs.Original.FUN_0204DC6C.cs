using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in ctx.R0 (kept at [sp+0] for the whole run), ctx.R1 (kept in R5; the word
        /// it points to is the entry base) and ctx.R2 (entry index). R4 to R7 are saved on entry
        /// and restored from the same slots on exit. R13 comes back to its entry value, because the
        /// 0x14 plus 0x64 bytes taken in the prologue are given back in the epilogue.
        /// </summary>
        public static void FUN_0204DC6C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x204DC6Cu);
            // The caller's return address with its low Thumb bit cleared. The epilogue compares
            // the popped return address against it to tell an ordinary return from a jump
            // elsewhere.
            var callerThumb = ctx.R14 & ~1u;
            // When a resume is pending, execution skips the prologue and the earlier steps and
            // continues at the matching label, so the stack frame and R4 to R7 must still hold
            // what they held when that point was first reached.
            if (Recomp.HasPendingResume)
            {
                // The list holds every numbered label in the method: the points right after each
                // call and the branch targets. A resume can therefore land on any of them, and a
                // new label needs a line of its own here.
                if (Recomp.TakePendingResume(0x204DC7Cu)) goto L_0x204DC7C;
                if (Recomp.TakePendingResume(0x204DC8Eu)) goto L_0x204DC8E;
                if (Recomp.TakePendingResume(0x204DC96u)) goto L_0x204DC96;
                if (Recomp.TakePendingResume(0x204DC9Eu)) goto L_0x204DC9E;
                if (Recomp.TakePendingResume(0x204DCAAu)) goto L_0x204DCAA;
                if (Recomp.TakePendingResume(0x204DCB8u)) goto L_0x204DCB8;
                if (Recomp.TakePendingResume(0x204DCBEu)) goto L_0x204DCBE;
                if (Recomp.TakePendingResume(0x204DCD0u)) goto L_0x204DCD0;
                if (Recomp.TakePendingResume(0x204DCD8u)) goto L_0x204DCD8;
                if (Recomp.TakePendingResume(0x204DCE0u)) goto L_0x204DCE0;
                if (Recomp.TakePendingResume(0x204DCE8u)) goto L_0x204DCE8;
                if (Recomp.TakePendingResume(0x204DCEEu)) goto L_0x204DCEE;
                if (Recomp.TakePendingResume(0x204DCFAu)) goto L_0x204DCFA;
                if (Recomp.TakePendingResume(0x204DD04u)) goto L_0x204DD04;
                if (Recomp.TakePendingResume(0x204DD16u)) goto L_0x204DD16;
                if (Recomp.TakePendingResume(0x204DD1Cu)) goto L_0x204DD1C;
                if (Recomp.TakePendingResume(0x204DD24u)) goto L_0x204DD24;
                if (Recomp.TakePendingResume(0x204DD2Cu)) goto L_0x204DD2C;
                if (Recomp.TakePendingResume(0x204DD34u)) goto L_0x204DD34;
                if (Recomp.TakePendingResume(0x204DD4Au)) goto L_0x204DD4A;
                if (Recomp.TakePendingResume(0x204DD54u)) goto L_0x204DD54;
                if (Recomp.TakePendingResume(0x204DD62u)) goto L_0x204DD62;
                if (Recomp.TakePendingResume(0x204DD6Au)) goto L_0x204DD6A;
                if (Recomp.TakePendingResume(0x204DD6Eu)) goto L_0x204DD6E;
                if (Recomp.TakePendingResume(0x204DD70u)) goto L_0x204DD70;
                if (Recomp.TakePendingResume(0x204DD78u)) goto L_0x204DD78;
                if (Recomp.TakePendingResume(0x204DD80u)) goto L_0x204DD80;
                if (Recomp.TakePendingResume(0x204DD86u)) goto L_0x204DD86;
                if (Recomp.TakePendingResume(0x204DD90u)) goto L_0x204DD90;
                if (Recomp.TakePendingResume(0x204DD96u)) goto L_0x204DD96;
                if (Recomp.TakePendingResume(0x204DDAAu)) goto L_0x204DDAA;
                if (Recomp.TakePendingResume(0x204DDB0u)) goto L_0x204DDB0;
                if (Recomp.TakePendingResume(0x204DDB4u)) goto L_0x204DDB4;
                if (Recomp.TakePendingResume(0x204DDB8u)) goto L_0x204DDB8;
                if (Recomp.TakePendingResume(0x204DDBAu)) goto L_0x204DDBA;
                if (Recomp.TakePendingResume(0x204DDBEu)) goto L_0x204DDBE;
                if (Recomp.TakePendingResume(0x204DDC0u)) goto L_0x204DDC0;
                if (Recomp.TakePendingResume(0x204DDC4u)) goto L_0x204DDC4;
                if (Recomp.TakePendingResume(0x204DDCCu)) goto L_0x204DDCC;
                if (Recomp.TakePendingResume(0x204DDD6u)) goto L_0x204DDD6;
                if (Recomp.TakePendingResume(0x204DDDCu)) goto L_0x204DDDC;
                if (Recomp.TakePendingResume(0x204DDE0u)) goto L_0x204DDE0;
                if (Recomp.TakePendingResume(0x204DDE6u)) goto L_0x204DDE6;
                if (Recomp.TakePendingResume(0x204DDECu)) goto L_0x204DDEC;
                if (Recomp.TakePendingResume(0x204DDF4u)) goto L_0x204DDF4;
                if (Recomp.TakePendingResume(0x204DDFAu)) goto L_0x204DDFA;
                if (Recomp.TakePendingResume(0x204DE02u)) goto L_0x204DE02;
                if (Recomp.TakePendingResume(0x204DE08u)) goto L_0x204DE08;
                if (Recomp.TakePendingResume(0x204DE12u)) goto L_0x204DE12;
                if (Recomp.TakePendingResume(0x204DE28u)) goto L_0x204DE28;
                if (Recomp.TakePendingResume(0x204DE2Eu)) goto L_0x204DE2E;
            }
            // Adds the fetch cost of the first block, records the block, and runs due scheduler
            // events before any register is touched. The same three steps open the loop head at
            // 0x204DCAA and the labels 0x204DDB8 and 0x204DDBA.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DC60u, 8, true);
            Recomp.NoteBlock(ctx, 0x204DC6Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x204DC6Cu);
            // Pushes R4, R5, R6, R7 and the return address R14 as five words from sp-0x14 upward,
            // in that order. The epilogue reads them back from the same offsets, so the two lists
            // must stay in step.
            var sp = ctx.R13;
            var frame = sp - 0x14u;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 0x4u, ctx.R5);
            Memory.Write32(frame + 0x8u, ctx.R6);
            Memory.Write32(frame + 0xCu, ctx.R7);
            Memory.Write32(frame + 0x10u, ctx.R14);
            // The sequential-access saving for the five stores is taken off the cycle count, not
            // added to it.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
            ctx.R13 = sp - 0x14u;
            // Reserves a 0x64-byte local area. Offsets from the new sp: 0x0 first argument, 0x4
            // computed total, 0x8 FUN_0203D0CC result, 0xC candidate halfword, 0x10 table row
            // pointer, 0x14 and 0x18 call results, 0x1C, 0x26, 0x30 and 0x3A buffers filled by
            // FUN_02075F14, 0x44 and 0x54 the two blocks set up by FUN_0203C8C0.
            ctx.R13 = ctx.R13 - 0x64u;
            // Keeps the incoming R0 at [sp+0]. It is read again at 0x204DC9E for its halfword at
            // +8, and on every loop pass as the third argument of FUN_0203FC2C.
            Memory.Write32(ctx.R13, ctx.R0);
            // Adds the cost of the word read at 0x204DE34, which supplies the constant loaded on
            // the next line. Each later ReadWordCycles placed just before a constant does the
            // same.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DE34u);
            ctx.R0 = 0xD3A0E4B6u;
            // R5 holds the incoming R1 for the whole method. The word at [R5] is read again each
            // time it is needed (0x204DC7C, 0x204DE08, 0x204DE12) and is not kept in a register.
            ctx.R5 = ctx.R1;
            // R6 takes the incoming R2 with flags set as by a flag-setting move. N and Z come from
            // the value, and C and V are both false, because adding zero never carries or
            // overflows.
            var tmp = ctx.R2 + 0x0u;
            ctx.N = ((int)tmp) < 0;
            ctx.Z = (tmp) == (0);
            ctx.C = (tmp) < (ctx.R2);
            ctx.V = (((ctx.R2 ^ tmp) & ((0x0u ^ tmp))) >> 31) != 0;
            ctx.R6 = tmp;
            // Call sequence used for every callee. It adds the jump cost and sets R14 to the next
            // instruction with bit 0 set, so the return stays in Thumb state. It registers the
            // resume address, makes the call and unregisters it. If the callee is unwinding and
            // TryResumeAt refuses the resume address, the method returns at once without running
            // its epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = (0x204DC78u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DC7Cu);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DC7Cu)) return;
        L_0x204DC7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DC60u, 2, true) + CPUTiming.FetchCycles(0x204DC80u, 7, true);
            // R4 = 20 × index, the byte offset of the entry. For index 3 it is 60 (0x3C). Nothing
            // else in the method writes R4, so the write-back at 0x204DE12 reaches the same entry.
            ctx.R0 = 20u;
            ctx.R4 = ctx.R6;
            var tmp2 = ctx.R0 * ctx.R4;
            ctx.R4 = tmp2;
            // Loads the halfword at [R5] + R4 + 0x14. With a base of 0x02200000 and index 3 that
            // is 0x02200050. This halfword and sp+0x54 are the two arguments of FUN_0203C8C0.
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R13 + 0x54u;
            var tmp3 = ctx.R1 + (ctx.R4);
            ctx.N = ((int)tmp3) < 0;
            ctx.Z = (tmp3) == (0);
            ctx.C = (tmp3) < (ctx.R1);
            ctx.V = (((ctx.R1 ^ tmp3) & ((ctx.R4 ^ tmp3))) >> 31) != 0;
            ctx.R1 = tmp3;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
            ctx.R14 = (0x204DC8Au + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DC8Eu);
            FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DC8Eu)) return;
        L_0x204DC8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DC80u, 4, true);
            ctx.R0 = ctx.R13 + 0x54u;
            // Replaces R6, the index, with the byte at sp+0x56, offset 2 into the block just
            // filled; from here only R4 carries the entry position. R0 is set to sp+0x54 again
            // before FUN_020750A0, rather than taken from the previous call.
            ctx.R6 = Memory.Read8(ctx.R0 + 0x2u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = (0x204DC92u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DC96u);
            FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DC96u)) return;
        L_0x204DC96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DC80u, 4, true);
            // R1 takes the FUN_020750A0 result and R0 becomes 3. C and V come from adding zero and
            // are false, and N and Z are set from the constant 3, so all four flags are clear when
            // FUN_02025A28 is entered.
            var tmp4 = ctx.R0 + 0x0u;
            ctx.C = (tmp4) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp4) & ((0x0u ^ tmp4))) >> 31) != 0;
            ctx.R1 = tmp4;
            ctx.R0 = 0x3u;
            ctx.N = ((int)(uint)(0x3)) < 0;
            ctx.Z = (0x3u) == (0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = (0x204DC9Au + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DC9Eu);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DC9Eu)) return;
        L_0x204DC9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DC80u, 1, true) + CPUTiming.FetchCycles(0x204DCA0u, 5, true);
            // Builds the row pointer from the halfword at [arg+8]: that halfword × 4 + 0x20E35F8.
            // A halfword of 5 gives 0x20E35F8 + 0x14 = 0x20E360C. The pointer is stored at sp+0x10
            // and reloaded on each pass, because R0 is reused by the calls in between.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DE38u);
            ctx.R1 = 0x20E35F8u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x8u);
            ctx.R0 = ctx.R0 << 2;
            var tmp6 = ctx.R1 + ctx.R0;
            ctx.C = (tmp6) < (ctx.R1);
            ctx.V = (((ctx.R1 ^ tmp6) & ((ctx.R0 ^ tmp6))) >> 31) != 0;
            ctx.R0 = tmp6;
            Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
        // Head of the selection loop. It is reached first by fall-through and again from 0x204DD6E
        // after a rejected candidate. The event check here lets scheduled events fire during a
        // long run of retries.
        L_0x204DCAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCA0u, 7, true);
            Recomp.NoteBlock(ctx, 0x204DCAAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x204DCAAu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DE3Cu);
            // On every pass, writes the byte held in R6 to the word at 0x20FCDEC + 0x14 =
            // 0x20FCE00. It then calls FUN_0203FC2C with R0 = 6, R1 = 0 and R2 = the saved first
            // argument; N and Z are set as for a zero result.
            ctx.R0 = 0x20FCDECu;
            ctx.R2 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R0 + 0x14u, ctx.R6);
            ctx.R0 = 0x6u;
            ctx.N = ((int)(uint)(0x0)) < 0;
            ctx.Z = (0x0u) == (0);
            ctx.R1 = 0x0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203FC2Cu, true);
            ctx.R14 = (0x204DCB4u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DCB8u);
            FUN_0203FC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DCB8u)) return;
        L_0x204DCB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCA0u, 2, true);
            // Tests the slot returned by FUN_0203FC2C. Subtracting zero leaves V clear, so N == V
            // means the signed result is zero or positive and the loop goes on. A negative result
            // such as -1 leaves through the epilogue with nothing written back.
            var tmp7 = ctx.R0 - 0x0u;
            ctx.N = ((int)tmp7) < 0;
            ctx.Z = (tmp7) == (0);
            ctx.C = (ctx.R0) >= (0x0u);
            ctx.V = ((((ctx.R0 ^ 0x0u) & (ctx.R0 ^ tmp7))) >> 31) != 0;
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x204DCBEu, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCA0u, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(0x204DE2Eu, true); goto L_0x204DE2E; }
        L_0x204DCBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCA0u, 1, true) + CPUTiming.FetchCycles(0x204DCC0u, 8, true);
            // Indexes the row with the slot: R7 = row + slot × 4, so slot 2 gives row + 8. The
            // halfword at R7 is saved at sp+0xC as the candidate value. R7 keeps pointing at the
            // element so that its second halfword at +2 can be read after the next call.
            ctx.R1 = ctx.R0 << 2;
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            var tmp8 = ctx.R0 + ctx.R1;
            ctx.N = (((int)tmp8) < 0);
            ctx.Z = ((tmp8) == (0));
            ctx.C = ((tmp8) < (ctx.R0));
            ctx.V = ((((ctx.R0 ^ tmp8) & ((ctx.R1 ^ tmp8))) >> 31) != 0);
            ctx.R7 = tmp8;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0xCu);
            // Sets up the second block at sp+0x44 from the candidate halfword, the same way
            // sp+0x54 was set up from the entry's current halfword.
            ctx.R0 = ctx.R13 + 0x44u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
            ctx.R14 = (0x204DCCCu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DCD0u);
            FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DCD0u)) return;
        L_0x204DCD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCC0u, 4, true);
            // Calls FUN_0203D0CC with the word at sp+0x48 (offset 4 in the second block) and the
            // element's second halfword. The result is stored at sp+0x8 and read back only after
            // the loop, at 0x204DD96.
            ctx.R1 = Loads.Halfword(ctx.R7 + 0x2u);
            ctx.R0 = Loads.Word(ctx.R13 + 0x48u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203D0CCu, true);
            ctx.R14 = (0x204DCD4u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DCD8u);
            FUN_0203D0CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DCD8u)) return;
        L_0x204DCD8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCC0u, 4, true);
            Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
            ctx.R0 = ctx.R13 + 0x44u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = (0x204DCDCu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DCE0u);
            FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DCE0u)) return;
        L_0x204DCE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCE0u, 4, true);
            // Same steps as at 0x204DC96, but R0 = 10 (0xA) and R1 is the FUN_020750A0 result for
            // the second block. All four flags end up clear.
            var tmp9 = ctx.R0 + 0x0u;
            ctx.C = (tmp9) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp9) & ((0x0u ^ tmp9))) >> 31) != 0;
            ctx.R1 = tmp9;
            ctx.R0 = 0xAu;
            ctx.N = ((int)(uint)(0xA)) < 0;
            ctx.Z = (0xAu) == (0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = (0x204DCE4u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DCE8u);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DCE8u)) return;
        L_0x204DCE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCE0u, 3, true) + CPUTiming.ReadWordCycles(0x204DE40u);
            // Passes a fixed word constant in R0 to FUN_0203C0D8. The same callee gets other
            // constants at 0x204DDBA and 0x204DE02.
            ctx.R0 = 0xF94FDD42u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = (0x204DCEAu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DCEEu);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DCEEu)) return;
        L_0x204DCEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCE0u, 2, true);
            // The pairwise check below runs only when the byte in R6 equals 12. For any other
            // value the code goes straight to the totals at 0x204DD16.
            var tmp10 = ctx.R6 - 0xCu;
            ctx.N = ((int)tmp10) < 0;
            ctx.Z = (tmp10) == (0);
            ctx.C = (ctx.R6) >= (0xCu);
            ctx.V = ((((ctx.R6 ^ 0xCu) & (ctx.R6 ^ tmp10))) >> 31) != 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x204DD16u, true); goto L_0x204DD16; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCE0u, 4, true);
            // Fills the buffer at sp+0x30 from the first block and the one at sp+0x3A (sp+0x38 +
            // 2) from the second block, both through FUN_02075F14.
            ctx.R0 = ctx.R13 + 0x30u;
            ctx.R1 = ctx.R13 + 0x54u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075F14u, true);
            ctx.R14 = (0x204DCF6u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DCFAu);
            FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DCFAu)) return;
        L_0x204DCFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DCE0u, 3, true) + CPUTiming.FetchCycles(0x204DD00u, 2, true);
            ctx.R0 = ctx.R13 + 0x38u;
            var tmp11 = ctx.R0 + 0x2u;
            ctx.N = ((int)tmp11) < 0;
            ctx.Z = (tmp11) == (0);
            ctx.C = (tmp11) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp11) & ((0x2u ^ tmp11))) >> 31) != 0;
            ctx.R0 = tmp11;
            ctx.R1 = ctx.R13 + 0x44u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075F14u, true);
            ctx.R14 = (0x204DD00u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD04u);
            FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD04u)) return;
        L_0x204DD04:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD00u, 7, true);
            // Compares, as unsigned values, the halfword at sp+0x40 (offset 6 of the sp+0x3A
            // buffer, second block) with the one at sp+0x36 (offset 6 of the sp+0x30 buffer, first
            // block). If the second is not lower, the candidate goes on to the totals. If it is
            // lower, for example 4 against 7, a constant is loaded and control joins the rejection
            // call at 0x204DD6A.
            ctx.R0 = ctx.R13 + 0x38u;
            ctx.R0 = ctx.R0 + 2u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0x6u);
            ctx.R0 = ctx.R13 + 0x30u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x6u);
            var tmp12 = ctx.R1 - ctx.R0;
            ctx.N = ((int)tmp12) < 0;
            ctx.Z = (tmp12) == (0);
            ctx.C = (ctx.R1) >= (ctx.R0);
            ctx.V = ((((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ tmp12))) >> 31) != 0;
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x204DD16u, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD00u, 2, true) + CPUTiming.ReadWordCycles(0x204DE44u); ctx.R0 = 0x8E48EDD4u; Scheduler.Cycles += CPUTiming.JumpCycles(0x204DD6Au, true); goto L_0x204DD6A; }
        L_0x204DD16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD00u, 3, true);
            // Calls FUN_02076174 and then FUN_02076130, each with R0 set to the incoming R1
            // pointer held in R5. The first result is saved at sp+0x14 and the second becomes R7,
            // the limit.
            var tmp13 = ctx.R5 + 0x0u;
            ctx.N = ((int)tmp13) < 0;
            ctx.Z = (tmp13) == (0);
            ctx.C = (tmp13) < (ctx.R5);
            ctx.V = (((ctx.R5 ^ tmp13) & ((0x0u ^ tmp13))) >> 31) != 0;
            ctx.R0 = tmp13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076174u, true);
            ctx.R14 = (0x204DD18u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD1Cu);
            FUN_02076174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD1Cu)) return;
        L_0x204DD1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD00u, 2, true) + CPUTiming.FetchCycles(0x204DD20u, 2, true);
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            var tmp14 = ctx.R5 + 0x0u;
            ctx.N = ((int)tmp14) < 0;
            ctx.Z = (tmp14) == (0);
            ctx.C = (tmp14) < (ctx.R5);
            ctx.V = (((ctx.R5 ^ tmp14) & ((0x0u ^ tmp14))) >> 31) != 0;
            ctx.R0 = tmp14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076130u, true);
            ctx.R14 = (0x204DD20u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD24u);
            FUN_02076130(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD24u)) return;
        L_0x204DD24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD20u, 4, true);
            var tmp15 = ctx.R0 + 0x0u;
            ctx.N = ((int)tmp15) < 0;
            ctx.Z = (tmp15) == (0);
            ctx.C = (tmp15) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp15) & ((0x0u ^ tmp15))) >> 31) != 0;
            ctx.R7 = tmp15;
            ctx.R0 = ctx.R13 + 0x54u;
            // Gets one value from each block through FUN_020760B4. The first block's result is
            // saved at sp+0x18, and the second block's result is left in R0 for the total.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20760B4u, true);
            ctx.R14 = (0x204DD28u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD2Cu);
            FUN_020760B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD2Cu)) return;
        L_0x204DD2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD20u, 4, true);
            Memory.Write32(ctx.R13 + 0x18u, ctx.R0);
            ctx.R0 = ctx.R13 + 0x44u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20760B4u, true);
            ctx.R14 = (0x204DD30u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD34u);
            FUN_020760B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD34u)) return;
        L_0x204DD34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD20u, 6, true) + CPUTiming.FetchCycles(0x204DD40u, 1, true);
            // Total at sp+0x4 = [sp+0x14] - [sp+0x18] + second-block value, in 32-bit wrapping
            // arithmetic with no flags set. For 100, 30 and 40 it is 110.
            ctx.R2 = Loads.Word(ctx.R13 + 0x14u);
            ctx.R1 = Loads.Word(ctx.R13 + 0x18u);
            ctx.R1 = ctx.R2 - ctx.R1;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            // When the byte equals 12, the limit in R7 is adjusted as well. Otherwise R7 stays the
            // FUN_02076130 result.
            var tmp16 = ctx.R6 - 0xCu;
            ctx.N = ((int)tmp16) < 0;
            ctx.Z = (tmp16) == (0);
            ctx.C = (ctx.R6) >= (0xCu);
            ctx.V = ((((ctx.R6 ^ 0xCu) & (ctx.R6 ^ tmp16))) >> 31) != 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x204DD62u, true); goto L_0x204DD62; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD40u, 4, true);
            // The buffers are filled the other way round here: sp+0x1C from the second block and
            // sp+0x26 from the first. R7 becomes R7 - [sp+0x2C] + [sp+0x22], so a limit of 120
            // with halfwords 7 and 4 becomes 117.
            ctx.R0 = ctx.R13 + 0x1Cu;
            ctx.R1 = ctx.R13 + 0x44u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075F14u, true);
            ctx.R14 = (0x204DD46u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD4Au);
            FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD4Au)) return;
        L_0x204DD4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD40u, 5, true);
            ctx.R0 = ctx.R13 + 0x24u;
            var tmp17 = ctx.R0 + 0x2u;
            ctx.N = ((int)tmp17) < 0;
            ctx.Z = (tmp17) == (0);
            ctx.C = (tmp17) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp17) & ((0x2u ^ tmp17))) >> 31) != 0;
            ctx.R0 = tmp17;
            ctx.R1 = ctx.R13 + 0x54u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075F14u, true);
            ctx.R14 = (0x204DD50u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD54u);
            FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD54u)) return;
        L_0x204DD54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD40u, 6, true) + CPUTiming.FetchCycles(0x204DD60u, 1, true);
            ctx.R0 = ctx.R13 + 0x24u;
            ctx.R0 = ctx.R0 + 2u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x6u);
            ctx.R1 = ctx.R7 - ctx.R0;
            ctx.R0 = ctx.R13 + 0x1Cu;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x6u);
            ctx.R7 = ctx.R1 + ctx.R0;
        L_0x204DD62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD60u, 3, true);
            // Signed test of the total against the limit. Z, or N != V, means total <= R7; that
            // accepts the candidate and leaves the loop at 0x204DD70. A total of 110 against a
            // limit of 117 is accepted. A total of 120 is rejected: a constant is loaded into R0
            // and control falls through to the rejection call.
            ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
            var tmp18 = ctx.R0 - ctx.R7;
            ctx.N = ((int)tmp18) < 0;
            ctx.Z = (tmp18) == (0);
            ctx.C = (ctx.R0) >= (ctx.R7);
            ctx.V = ((((ctx.R0 ^ ctx.R7) & (ctx.R0 ^ tmp18))) >> 31) != 0;
            // This test is signed, while the tests at 0x204DD04 and 0x204DDC4 are unsigned. A
            // total that wrapped below zero, such as 0xFFFFFFF6, counts as -10 here and is
            // accepted against any limit of -10 or more.
            if (ctx.Z || ((ctx.N != ctx.V))) { Scheduler.Cycles += CPUTiming.JumpCycles(0x204DD70u, true); goto L_0x204DD70; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD60u, 1, true) + CPUTiming.ReadWordCycles(0x204DE48u);
            ctx.R0 = 0x1741BC6Eu;
        // Shared rejection step, reached by fall-through and from the halfword test at 0x204DD04,
        // each bringing its own constant. FUN_0203C160 gets that constant in R0, and then the loop
        // restarts at 0x204DCAA.
        L_0x204DD6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD60u, 2, true) + CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = (0x204DD6Au + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD6Eu);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD6Eu)) return;
        L_0x204DD6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD60u, 1, true) + CPUTiming.JumpCycles(0x204DCAAu, true);
            goto L_0x204DCAA;
        L_0x204DD70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD60u, 4, true);
            // From here R6 holds the address sp+0x54 instead of the byte, so the first block can
            // be passed to several calls without recomputing it. The first block's FUN_020750A0
            // result goes to FUN_02025A28 with R0 = 10.
            ctx.R6 = ctx.R13 + 0x54u;
            var tmp19 = ctx.R6 + 0x0u;
            ctx.N = ((int)tmp19) < 0;
            ctx.Z = (tmp19) == (0);
            ctx.C = (tmp19) < (ctx.R6);
            ctx.V = (((ctx.R6 ^ tmp19) & ((0x0u ^ tmp19))) >> 31) != 0;
            ctx.R0 = tmp19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = (0x204DD74u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD78u);
            FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD78u)) return;
        L_0x204DD78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD60u, 4, true);
            var tmp20 = ctx.R0 + 0x0u;
            ctx.C = (tmp20) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp20) & ((0x0u ^ tmp20))) >> 31) != 0;
            ctx.R1 = tmp20;
            ctx.R0 = 0xAu;
            ctx.N = ((int)(uint)(0xA)) < 0;
            ctx.Z = (0xAu) == (0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = (0x204DD7Cu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD80u);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD80u)) return;
        L_0x204DD80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD80u, 3, true);
            var tmp21 = ctx.R6 + 0x0u;
            ctx.N = ((int)tmp21) < 0;
            ctx.Z = (tmp21) == (0);
            ctx.C = (tmp21) < (ctx.R6);
            ctx.V = (((ctx.R6 ^ tmp21) & ((0x0u ^ tmp21))) >> 31) != 0;
            ctx.R0 = tmp21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203E918u, true);
            ctx.R14 = (0x204DD82u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD86u);
            // FUN_0203E918 is called twice on the first block, around a FUN_02025A78 call with R0
            // = 2, R1 = 0x20FEE0A and R2 = the first result. Only the second result is used
            // afterwards.
            FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD86u)) return;
        L_0x204DD86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD80u, 5, true);
            var tmp22 = ctx.R0 + 0x0u;
            ctx.C = (tmp22) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp22) & ((0x0u ^ tmp22))) >> 31) != 0;
            ctx.R2 = tmp22;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DE4Cu);
            ctx.R1 = 0x20FEE0Au;
            ctx.R0 = 0x2u;
            ctx.N = ((int)(uint)(0x2)) < 0;
            ctx.Z = (0x2u) == (0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A78u, true);
            ctx.R14 = (0x204DD8Cu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD90u);
            FUN_02025A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD90u)) return;
        L_0x204DD90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD80u, 3, true);
            var tmp23 = ctx.R6 + 0x0u;
            ctx.N = ((int)tmp23) < 0;
            ctx.Z = (tmp23) == (0);
            ctx.C = (tmp23) < (ctx.R6);
            ctx.V = (((ctx.R6 ^ tmp23) & ((0x0u ^ tmp23))) >> 31) != 0;
            ctx.R0 = tmp23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203E918u, true);
            ctx.R14 = (0x204DD92u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DD96u);
            FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DD96u)) return;
        L_0x204DD96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD80u, 4, true);
            // R6 = second FUN_0203E918 result - [sp+0x8], reusing R6 now that the block address is
            // no longer needed. A positive difference goes to 0x204DDCC. Zero or negative stays
            // here, for example 30 - 35 = -5.
            ctx.R1 = Loads.Word(ctx.R13 + 0x8u);
            ctx.R6 = ctx.R0 - ctx.R1;
            var tmp24 = ctx.R6 - 0x0u;
            ctx.N = ((int)tmp24) < 0;
            ctx.Z = (tmp24) == (0);
            ctx.V = ((((ctx.R6 ^ 0x0u) & (ctx.R6 ^ tmp24))) >> 31) != 0;
            // The flags come from subtracting zero, so V is clear and the branch is taken exactly
            // when R6 is nonzero with its sign bit clear.
            if (!ctx.Z && ((ctx.N == ctx.V))) { Scheduler.Cycles += CPUTiming.JumpCycles(0x204DDCCu, true); goto L_0x204DDCC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DD80u, 1, true) + CPUTiming.FetchCycles(0x204DDA0u, 5, true);
            // R7 = -R6, the size of the difference (5 in the example). It is passed as R2 to
            // FUN_02025A78 with R0 = 12 and R1 = 0x20FEE0A, and it stays in R7 for the unsigned
            // test at 0x204DDC4.
            ctx.R7 = 0x0u - ctx.R6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DE4Cu);
            ctx.R1 = 0x20FEE0Au;
            ctx.R0 = 0xCu;
            var tmp25 = ctx.R7 + 0x0u;
            ctx.N = ((int)tmp25) < 0;
            ctx.Z = (tmp25) == (0);
            ctx.C = (tmp25) < (ctx.R7);
            ctx.V = (((ctx.R7 ^ tmp25) & ((0x0u ^ tmp25))) >> 31) != 0;
            ctx.R2 = tmp25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A78u, true);
            ctx.R14 = (0x204DDA6u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDAAu);
            FUN_02025A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDAAu)) return;
        L_0x204DDAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDA0u, 3, true) + CPUTiming.ReadWordCycles(0x204DE50u);
            // Passes a constant to FUN_0203C160, then calls FUN_0203C2F8 with whatever R0 the
            // first call left.
            ctx.R0 = 0x60468CF8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = (0x204DDACu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDB0u);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDB0u)) return;
        L_0x204DDB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDA0u, 2, true) + CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = (0x204DDB0u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDB4u);
            FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDB4u)) return;
        L_0x204DDB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDA0u, 2, true);
            // A FUN_0203C2F8 result of exactly 2 ends the attempt: a constant goes to FUN_0203C0D8
            // at 0x204DDBA, and the method exits with nothing written back. Any other value
            // continues at 0x204DDC0.
            var tmp26 = ctx.R0 - 0x2u;
            ctx.N = ((int)tmp26) < 0;
            ctx.Z = (tmp26) == (0);
            ctx.C = (ctx.R0) >= (0x2u);
            ctx.V = ((((ctx.R0 ^ 0x2u) & (ctx.R0 ^ tmp26))) >> 31) != 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x204DDC0u, true); goto L_0x204DDC0; }
        // Also reached from the positive-difference path at 0x204DDE0 when its FUN_0203C2F8 call
        // returns 2.
        L_0x204DDB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDA0u, 1, true);
            Recomp.NoteBlock(ctx, 0x204DDB8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x204DDB8u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DE54u);
            ctx.R0 = 0x60610C64u;
        // Shared exit call to FUN_0203C0D8. It is used with the constant loaded at 0x204DDB8 and
        // with the one loaded after a failed test at 0x204DDC4, and both uses end at the epilogue.
        L_0x204DDBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDA0u, 2, true);
            Recomp.NoteBlock(ctx, 0x204DDBAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x204DDBAu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = (0x204DDBAu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDBEu);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDBEu)) return;
        L_0x204DDBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDA0u, 1, true) + CPUTiming.JumpCycles(0x204DE2Eu, true);
            goto L_0x204DE2E;
        // Compares FUN_02075834's result with R7 as unsigned values. When the difference was
        // exactly zero, R7 is 0 and the test always passes. A result of 8 against 5 passes to
        // 0x204DDE6; a result of 3 against 5 fails, loads a constant and joins 0x204DDBA to exit.
        L_0x204DDC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDC0u, 2, true) + CPUTiming.JumpCycles(0x2075834u, true);
            ctx.R14 = (0x204DDC0u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDC4u);
            FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDC4u)) return;
        L_0x204DDC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDC0u, 2, true);
            var tmp27 = ctx.R0 - ctx.R7;
            ctx.N = ((int)tmp27) < 0;
            ctx.Z = (tmp27) == (0);
            ctx.C = (ctx.R0) >= (ctx.R7);
            ctx.V = ((((ctx.R0 ^ ctx.R7) & (ctx.R0 ^ tmp27))) >> 31) != 0;
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x204DDE6u, true); goto L_0x204DDE6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDC0u, 2, true) + CPUTiming.ReadWordCycles(0x204DE58u);
            ctx.R0 = 0x17663CF2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204DDBAu, true);
            goto L_0x204DDBA;
        // Positive difference: the same FUN_02025A78 call with R0 = 12, but with R2 = R6 directly.
        // Then a constant goes to FUN_0203C160, followed by the FUN_0203C2F8 check for 2. This
        // path has no test against FUN_02075834, and it leaves R7 as the loop left it.
        L_0x204DDCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDC0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DE4Cu);
            ctx.R1 = 0x20FEE0Au;
            ctx.R0 = 0xCu;
            var tmp28 = ctx.R6 + 0x0u;
            ctx.N = ((int)tmp28) < 0;
            ctx.Z = (tmp28) == (0);
            ctx.C = (tmp28) < (ctx.R6);
            ctx.V = (((ctx.R6 ^ tmp28) & ((0x0u ^ tmp28))) >> 31) != 0;
            ctx.R2 = tmp28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A78u, true);
            ctx.R14 = (0x204DDD2u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDD6u);
            FUN_02025A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDD6u)) return;
        L_0x204DDD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDC0u, 3, true) + CPUTiming.ReadWordCycles(0x204DE5Cu);
            ctx.R0 = 0x87FEA1FFu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = (0x204DDD8u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDDCu);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDDCu)) return;
        L_0x204DDDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDC0u, 2, true) + CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = (0x204DDDCu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDE0u);
            FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDE0u)) return;
        L_0x204DDE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDE0u, 2, true);
            var tmp29 = ctx.R0 - 0x2u;
            ctx.N = ((int)tmp29) < 0;
            ctx.Z = (tmp29) == (0);
            ctx.C = (ctx.R0) >= (0x2u);
            ctx.V = ((((ctx.R0 ^ 0x2u) & (ctx.R0 ^ tmp29))) >> 31) != 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x204DDE6u, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDE0u, 1, true) + CPUTiming.JumpCycles(0x204DDB8u, true); goto L_0x204DDB8; }
        // Path that ends by writing the candidate into the entry. It passes the first block with
        // R0 = 3 and the second with R0 = 10 through FUN_020750A0 and FUN_02025A28, then passes a
        // constant to FUN_0203C0D8.
        L_0x204DDE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDE0u, 3, true);
            ctx.R0 = ctx.R13 + 0x54u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = (0x204DDE8u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDECu);
            FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDECu)) return;
        L_0x204DDEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDE0u, 4, true);
            var tmp30 = ctx.R0 + 0x0u;
            ctx.C = (tmp30) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp30) & ((0x0u ^ tmp30))) >> 31) != 0;
            ctx.R1 = tmp30;
            ctx.R0 = 0x3u;
            ctx.N = ((int)(uint)(0x3)) < 0;
            ctx.Z = (0x3u) == (0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = (0x204DDF0u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDF4u);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDF4u)) return;
        L_0x204DDF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDE0u, 3, true);
            ctx.R0 = ctx.R13 + 0x44u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = (0x204DDF6u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DDFAu);
            FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DDFAu)) return;
        L_0x204DDFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DDE0u, 3, true) + CPUTiming.FetchCycles(0x204DE00u, 1, true);
            var tmp31 = ctx.R0 + 0x0u;
            ctx.C = (tmp31) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp31) & ((0x0u ^ tmp31))) >> 31) != 0;
            ctx.R1 = tmp31;
            ctx.R0 = 0xAu;
            ctx.N = ((int)(uint)(0xA)) < 0;
            ctx.Z = (0xAu) == (0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = (0x204DDFEu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DE02u);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DE02u)) return;
        L_0x204DE02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DE00u, 3, true) + CPUTiming.ReadWordCycles(0x204DE60u);
            ctx.R0 = 0x29A8B411u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = (0x204DE04u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DE08u);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DE08u)) return;
        L_0x204DE08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DE00u, 5, true);
            // Reloads [R5] and passes the address of the entry's halfword, base + R4 + 0x14, to
            // FUN_02076540.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 + 0x14u;
            var tmp32 = ctx.R0 + ctx.R4;
            ctx.N = ((int)tmp32) < 0;
            ctx.Z = (tmp32) == (0);
            ctx.C = (tmp32) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp32) & ((ctx.R4 ^ tmp32))) >> 31) != 0;
            ctx.R0 = tmp32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076540u, true);
            ctx.R14 = (0x204DE0Eu + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DE12u);
            FUN_02076540(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DE12u)) return;
        L_0x204DE12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DE00u, 7, true) + CPUTiming.FetchCycles(0x204DE20u, 4, true);
            // Stores the low 16 bits of the candidate from sp+0xC into base + R4 + 0x14, the same
            // field read at 0x204DC7C. The word at [R5] is read again after the FUN_02076540 call,
            // not reused from before it.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R2 = 0x0u;
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13 + 0xCu);
            Memory.Write16(ctx.R1 + 0x14u, (ushort)ctx.R0);
            // Calls FUN_020772E4 with the same field address, R1 = 0 and R2 = 0.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = 0x0u;
            ctx.R0 = ctx.R0 + 0x14u;
            var tmp33 = ctx.R0 + ctx.R4;
            ctx.N = ((int)tmp33) < 0;
            ctx.Z = (tmp33) == (0);
            ctx.C = (tmp33) < (ctx.R0);
            ctx.V = (((ctx.R0 ^ tmp33) & ((ctx.R4 ^ tmp33))) >> 31) != 0;
            ctx.R0 = tmp33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20772E4u, true);
            ctx.R14 = (0x204DE24u + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DE28u);
            FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DE28u)) return;
        L_0x204DE28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DE20u, 3, true);
            // Passes the signed difference in R6 to FUN_02075840. It is zero or negative when it
            // came through 0x204DDC0 and positive when it came through 0x204DDCC.
            var tmp34 = ctx.R6 + 0x0u;
            ctx.N = ((int)tmp34) < 0;
            ctx.Z = (tmp34) == (0);
            ctx.C = (tmp34) < (ctx.R6);
            ctx.V = (((ctx.R6 ^ tmp34) & ((0x0u ^ tmp34))) >> 31) != 0;
            ctx.R0 = tmp34;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075840u, true);
            ctx.R14 = (0x204DE2Au + 0x4u) | 1u;
            Recomp.PushActiveCall(0x204DE2Eu);
            FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DE2Eu)) return;
        // Epilogue, reached at the end of the write-back path, on a negative slot, and from the
        // shared exit call. One extra cycle is added along with the fetch cost.
        L_0x204DE2E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x204DE20u, 2, true);
            // Frees the 0x64-byte local area, reads back R4 to R7 and the saved R14 from the five
            // words pushed at entry, and frees those words. This leaves R13 at its value on entry.
            ctx.R13 = ctx.R13 + 0x64u;
            var popBase = ctx.R13;
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 0x4u);
            ctx.R6 = Memory.Read32(popBase + 0x8u);
            ctx.R7 = Memory.Read32(popBase + 0xCu);
            var returnAddr = Memory.Read32(popBase + 0x10u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = popBase + 0x14u;
            // Adds the jump cost, using Thumb timing when bit 0 of the popped address is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
            // A return address equal to the caller's, ignoring bit 0, is an ordinary return and
            // goes straight to the CPSR update.
            if ((returnAddr & ~1u) == callerThumb) goto L_exit;
            // A popped address that names one of this method's branch labels continues at that
            // label, staying inside the method.
            switch (returnAddr & ~1u)
            {
                case 0x204DCAAu: goto L_0x204DCAA;
                case 0x204DCBEu: goto L_0x204DCBE;
                case 0x204DD16u: goto L_0x204DD16;
                case 0x204DD62u: goto L_0x204DD62;
                case 0x204DD6Au: goto L_0x204DD6A;
                case 0x204DD70u: goto L_0x204DD70;
                case 0x204DDB8u: goto L_0x204DDB8;
                case 0x204DDBAu: goto L_0x204DDBA;
                case 0x204DDC0u: goto L_0x204DDC0;
                case 0x204DDCCu: goto L_0x204DDCC;
                case 0x204DDE6u: goto L_0x204DDE6;
                case 0x204DE2Eu: goto L_0x204DE2E;
            }
            // Any other address in the method's range, from 0x204DC6E up to but not including
            // 0x204DE64, has no label to land on. It throws the error built by Recomp.JumpError,
            // naming this method and 0x204DE30.
            if ((returnAddr & ~1u) >= 0x204DC6Eu && (returnAddr & ~1u) < 0x204DE64u)
                throw Recomp.JumpError(nameof(FUN_0204DC6C), 0x204DE30u, returnAddr);
            // An address outside the method is handed to IndirectJump, and then TailJump is given
            // the current R14 and the entry caller. Execution then falls through to the CPSR
            // update below.
            var resumeAddr = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddr);
            Recomp.TailJump(ctx, resumeAddr, callerThumb);
        // Bit 5 of CPSR, the T bit, is replaced with bit 0 of the popped return address. All other
        // bits are kept.
        L_exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5), 0xFF);
        }
    }
}
