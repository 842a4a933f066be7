/*
 * Five routines carry out ARM9 Thumb code in C# against a shared RecompContext, with guest memory
 * in NTRModern.ARM9.Memory and elapsed time in NTRModern.ARM9.Scheduler.Cycles. FUN_0202382C and
 * FUN_02023888 take an object pointer in R0 and store constants at offsets 0 and 8. They then pass
 * each non-zero word at offsets 0x20, 0x1C and 0x18 to a call and clear it, store another constant
 * at 8 and call FUN_0202318C on R4 + 8; only FUN_0202382C then also passes the object to
 * FUN_0205799C. FUN_020238E0 wraps a single FUN_0205799C call, FUN_020238EC fills a four-word
 * block and FUN_020238DC returns zero. Every routine charges cycles and services events once
 * Cycles reaches NextEvent, and after each call it stops early when unwinding cannot resume at
 * that call site.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 to point at an object, which is kept in R4 for the whole body. R4 is
            /// saved on the stack so the caller's R4 is restored on return, and R0 on return equals
            /// the incoming pointer.
            /// </summary>
            public static void FUN_0202382C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x202382Cu);
                // The return address with bit 0 masked off is captured before the calls below
                // overwrite R14. The epilogue compares the popped link value against it to tell a
                // normal return from any other jump.
                uint __retAddr = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume probe names an address that is
                // either a call return site or a branch target. The first probe that matches jumps
                // to the label that continues from there, skipping the prologue and all earlier
                // steps. If none match, the body starts from the top.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2023842u)) goto body_L37;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2023846u)) goto body_L38;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2023850u)) goto body_L39;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2023854u)) goto body_L40;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2023860u)) goto body_L41;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2023864u)) goto body_L42;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2023870u)) goto body_L43;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2023876u)) goto body_L44;
                }
                // Charges the fetch cost of the first nine instructions. Scheduler events are then
                // serviced, before any register or memory change, if the cycle count has reached
                // NextEvent.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023820, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x202382Cu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x202382Cu);
                // The prologue pushes R4 and then R14 into an 8-byte frame, with R4 in the lower
                // word. SequentialSaving is subtracted because the two stores go to consecutive
                // words. The epilogue pops the same layout, so the frame must stay 8 bytes.
                uint spBase26 = ctx.R13;
                uint spMin26 = spBase26 - 8u;
                ctx.R13 = spBase26 - 8u;
                NTRModern.ARM9.Memory.Write32(spMin26 + 0x0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(spMin26 + 0x4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spMin26, 2, true);
                // R0 is copied into R4 so the object pointer survives R0 being reused for loaded
                // words and call arguments.
                ctx.R4 = ctx.R0;
                // Each constant costs a literal-pool word read at the given address. The value
                // itself is written into the object, first at offset 0 and then at offset 8.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x202387Cu);
                ctx.R0 = 0x20FA994u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x0, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2023880u);
                ctx.R0 = 0x20FA9B4u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x8, ctx.R0);
                // Compares the word at offset 0x20 with zero. Subtracting 0 leaves the value
                // unchanged, so N is its sign bit and Z is set only for zero; C is always true and
                // V is always false. For 0x80000000 this gives N=1, Z=0, C=1, V=0.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x20u);
                uint tmp62_15 = ctx.R0;
                uint tmp23_13 = 0u;
                uint tmp62_16 = tmp62_15 - tmp23_13;
                bool tmp62_19 = (int)tmp62_16 < 0;
                bool tmp62_20 = tmp62_16 == 0u;
                bool tmp62_21 = tmp62_15 >= tmp23_13;
                bool tmp62_22 = (int)((tmp62_15 ^ tmp23_13) & (tmp62_15 ^ tmp62_16)) < 0;
                ctx.N = tmp62_19;
                ctx.Z = tmp62_20;
                ctx.C = tmp62_21;
                ctx.V = tmp62_22;
                // A zero word skips both the call and the clear and branches straight to the
                // offset 0x1C check.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2023846u, true);
                    goto body_L38;
                }
                // For a non-zero word, the loaded value stays in R0 as the argument to
                // FUN_0202364C.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023820, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023840, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202364Cu, true);
                // The link value is the return site 0x2023842 with bit 0 set to mark Thumb state,
                // giving 0x2023843.
                ctx.R14 = 0x2023843u;
                // Active-call push and pop bracket the callee. If unwinding is in progress
                // afterward and TryResumeAt cannot resume at this call site, the method returns at
                // once, leaving the field uncleared and later steps undone.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2023842u);
                Funcs.FUN_0202364C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2023842u)) return;
            // Reached after the call or through a resume. It clears offset 0x20 so the same word
            // is not passed on again.
            body_L37:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023840, 2, true);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x20, ctx.R0);
            body_L38:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023840, 3, true);
                // The same zero test is applied to offset 0x1C. A non-zero value goes to
                // FUN_02023664 in R0 and is then cleared, while zero branches to the offset 0x18
                // check.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x1Cu);
                uint tmp109_55 = ctx.R0;
                uint tmp81_53 = 0u;
                uint tmp109_56 = tmp109_55 - tmp81_53;
                bool tmp109_59 = (int)tmp109_56 < 0;
                bool tmp109_60 = tmp109_56 == 0u;
                bool tmp109_61 = tmp109_55 >= tmp81_53;
                bool tmp109_62 = (int)((tmp109_55 ^ tmp81_53) & (tmp109_55 ^ tmp109_56)) < 0;
                ctx.N = tmp109_59;
                ctx.Z = tmp109_60;
                ctx.C = tmp109_61;
                ctx.V = tmp109_62;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2023854u, true);
                    goto body_L40;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023840, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2023664u, true);
                ctx.R14 = 0x2023851u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2023850u);
                Funcs.FUN_02023664(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2023850u)) return;
            body_L39:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023840, 2, true);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x1C, ctx.R0);
            body_L40:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023840, 3, true);
                // Offset 0x18 is tested the same way, but a non-zero value is not passed to a
                // fixed function. Its first word is read as an address, and the word 0xC past that
                // address becomes the call target. R0 keeps the offset 0x18 value as the argument.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x18u);
                uint tmp196_95 = ctx.R0;
                uint tmp143_93 = 0u;
                uint tmp196_96 = tmp196_95 - tmp143_93;
                bool tmp196_99 = (int)tmp196_96 < 0;
                bool tmp196_100 = tmp196_96 == 0u;
                bool tmp196_101 = tmp196_95 >= tmp143_93;
                bool tmp196_102 = (int)((tmp196_95 ^ tmp143_93) & (tmp196_95 ^ tmp196_96)) < 0;
                ctx.N = tmp196_99;
                ctx.Z = tmp196_100;
                ctx.C = tmp196_101;
                ctx.V = tmp196_102;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2023864u, true);
                    goto body_L42;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023840, 3, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0xCu);
                uint jp137_4 = ctx.R1;
                ctx.R14 = 0x2023861u;
                // Bit 0 of the loaded target selects Thumb timing in JumpCycles. LookupFunc maps
                // the target address to the C# method that is invoked.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jp137_4, (jp137_4 & 1u) != 0);
                ctx.R14 = 0x2023861u;
                LibRecomp.ARM9.Recomp.LookupFunc(jp137_4).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2023860u)) return;
            // Clears offset 0x18 after the indirect call returns or a resume lands here.
            body_L41:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023860, 2, true);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x18, ctx.R0);
            // Both paths meet here. The offset-8 word, set to the second constant at entry, is
            // overwritten with a different constant before FUN_0202318C runs.
            body_L42:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023860, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2023884u);
                ctx.R0 = 0x20FA8FCu;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x8, ctx.R0);
                // R0 becomes R4 + 8, the address of the offset-8 word; an object at 0x1000 gives
                // 0x1008. The add also sets N, Z, C and V as an ADDS would, with C set only on
                // unsigned wrap.
                ctx.R0 = ctx.R4;
                uint tmp290_287 = ctx.R0;
                uint tmp283_285 = 8u;
                uint tmp290_288 = tmp290_287 + tmp283_285;
                ctx.N = (int)(tmp290_288) < 0;
                ctx.Z = tmp290_288 == 0u;
                ctx.C = (tmp290_288 < tmp290_287);
                ctx.V = ((int)((tmp290_287 ^ tmp290_288) & (tmp283_285 ^ tmp290_288)) < 0);
                ctx.R0 = tmp290_288;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202318Cu, true);
                ctx.R14 = 0x2023871u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2023870u);
                Funcs.FUN_0202318C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2023870u)) return;
            body_L43:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023860, 3, true);
                // Adding 0 copies R4 into R0 as the argument for FUN_0205799C. C and V always come
                // out false, while N and Z follow the pointer.
                uint tmp328_324 = ctx.R4;
                uint tmp320_322 = 0u;
                uint tmp328_325 = tmp328_324 + tmp320_322;
                ctx.N = (int)(tmp328_325) < 0;
                ctx.Z = tmp328_325 == 0u;
                ctx.C = (tmp328_325 < tmp328_324);
                ctx.V = ((int)((tmp328_324 ^ tmp328_325) & (tmp320_322 ^ tmp328_325)) < 0);
                ctx.R0 = tmp328_325;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205799Cu, true);
                ctx.R14 = 0x2023877u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2023876u);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2023876u)) return;
            body_L44:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023860, 2, true);
                uint tmp354_350 = ctx.R4;
                uint tmp346_348 = 0u;
                uint tmp354_351 = tmp354_350 + tmp346_348;
                ctx.N = (int)(tmp354_351) < 0;
                ctx.Z = tmp354_351 == 0u;
                ctx.C = (tmp354_351 < tmp354_350);
                ctx.V = ((int)((tmp354_350 ^ tmp354_351) & (tmp346_348 ^ tmp354_351)) < 0);
                ctx.R0 = tmp354_351;
                {
                    // The epilogue pops R4 and the saved link value from the frame built in the
                    // prologue and releases its 8 bytes.
                    uint __spBase117 = ctx.R13;
                    uint sp117 = __spBase117;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(sp117);
                    uint t0 = NTRModern.ARM9.Memory.Read32(sp117 + 0x4u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp117, 2, false);
                    ctx.R13 = __spBase117 + 8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t0, (t0 & 1u) != 0u);
                    // A popped value other than the entry return address is handled as a jump.
                    // Addresses that match a label in this method continue there, and any other
                    // address inside the method's own range throws. Addresses outside that range
                    // are dispatched by IndirectJump and then TailJump toward the entry return
                    // address.
                    if ((t0 & ~1u) != __retAddr)
                    {
                        switch (t0 & ~1u)
                        {
                            case 0x2023846u: goto body_L38;
                            case 0x2023854u: goto body_L40;
                            case 0x2023860u: goto body_L41;
                            case 0x2023864u: goto body_L42;
                        }
                        // For targets below 0x202382E the unsigned subtraction wraps to a large
                        // value, so one comparison covers both ends. 0x202382E + 90 is 0x2023888,
                        // the first address past the range.
                        if ((t0 & ~1u) - 0x202382Eu < 90u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202382C", 0x2023878u, t0);
                        uint __retTarget53 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, t0);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __retTarget53, __retAddr);
                    }
                    // Clears CPSR bit 5, the Thumb state bit, with mask 0xFFFFFFDF, then copies bit
                    // 0 of the return address into it.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t0 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Differs from FUN_0202382C in its addresses and cycle charges and in returning
            /// straight after FUN_0202318C without calling FUN_0205799C. Its label names are
            /// shifted by one relative to that method, and it still returns the object pointer in
            /// R0.
            /// </summary>
            public static void FUN_02023888(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x2023888u);
                uint __retAddr = ctx.R14 & ~1u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // The seven probes cover the return sites of the three calls and FUN_0202318C,
                    // plus the three branch targets of the zero tests. The first match wins.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x202389Eu)) goto body_L38;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20238A2u)) goto body_L39;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20238ACu)) goto body_L40;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20238B0u)) goto body_L41;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20238BCu)) goto body_L42;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20238C0u)) goto body_L43;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20238CCu)) goto body_L44;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023880, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2023888u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2023888u);
                // Same 8-byte push of R4 and R14 as FUN_0202382C, which the epilogue at the end of
                // this method pops.
                uint spBase172 = ctx.R13;
                uint spMin172 = spBase172 - 8u;
                ctx.R13 = spBase172 - 8u;
                NTRModern.ARM9.Memory.Write32(spMin172 + 0x0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(spMin172 + 0x4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spMin172, 2, true);
                ctx.R4 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20238D0u);
                ctx.R0 = 0x20FA994u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x0, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20238D4u);
                ctx.R0 = 0x20FA9B4u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x8, ctx.R0);
                // Zero test on offset 0x20 with the same flag results as a compare against 0. A
                // zero word branches past both the call and the clear.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x20u);
                uint tmp234_89 = ctx.R0;
                uint tmp165_85 = 0u;
                uint tmp234_90 = tmp234_89 - tmp165_85;
                bool tmp234_93 = (int)tmp234_90 < 0;
                bool tmp234_94 = tmp234_90 == 0u;
                bool tmp234_95 = tmp234_89 >= tmp165_85;
                bool tmp234_96 = (int)((tmp234_89 ^ tmp165_85) & (tmp234_89 ^ tmp234_90)) < 0;
                ctx.N = tmp234_93;
                ctx.Z = tmp234_94;
                ctx.C = tmp234_95;
                ctx.V = tmp234_96;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20238A2u, true);
                    goto body_L39;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023880, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202364Cu, true);
                ctx.R14 = 0x202389Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x202389Eu);
                Funcs.FUN_0202364C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202389Eu)) return;
            // This instruction pair's fetch charge is split between the FetchCycles bases
            // 0x2023880 and 0x20238A0, with one instruction charged to each.
            body_L38:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2023880, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238A0, 1, true);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x20, ctx.R0);
            body_L39:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238A0, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x1Cu);
                uint tmp320_147 = ctx.R0;
                uint tmp291_143 = 0u;
                uint tmp320_148 = tmp320_147 - tmp291_143;
                bool tmp320_151 = (int)tmp320_148 < 0;
                bool tmp320_152 = tmp320_148 == 0u;
                bool tmp320_153 = tmp320_147 >= tmp291_143;
                bool tmp320_154 = (int)((tmp320_147 ^ tmp291_143) & (tmp320_147 ^ tmp320_148)) < 0;
                ctx.N = tmp320_151;
                ctx.Z = tmp320_152;
                ctx.C = tmp320_153;
                ctx.V = tmp320_154;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20238B0u, true);
                    goto body_L41;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238A0, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2023664u, true);
                ctx.R14 = 0x20238ADu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20238ACu);
                Funcs.FUN_02023664(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20238ACu)) return;
            body_L40:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238A0, 2, true);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x1C, ctx.R0);
            body_L41:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238A0, 3, true);
                // For a non-zero offset 0x18 value V, R1 ends as the word at (word at V) + 0xC.
                // That address is the target called with V still in R0.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x18u);
                uint tmp406_205 = ctx.R0;
                uint tmp377_201 = 0u;
                uint tmp406_206 = tmp406_205 - tmp377_201;
                bool tmp406_209 = (int)tmp406_206 < 0;
                bool tmp406_210 = tmp406_206 == 0u;
                bool tmp406_211 = tmp406_205 >= tmp377_201;
                bool tmp406_212 = (int)((tmp406_205 ^ tmp377_201) & (tmp406_205 ^ tmp406_206)) < 0;
                ctx.N = tmp406_209;
                ctx.Z = tmp406_210;
                ctx.C = tmp406_211;
                ctx.V = tmp406_212;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20238C0u, true);
                    goto body_L43;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238A0, 3, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0xCu);
                uint jp347_4 = ctx.R1;
                ctx.R14 = 0x20238BDu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jp347_4, (jp347_4 & 1u) != 0);
                ctx.R14 = 0x20238BDu;
                LibRecomp.ARM9.Recomp.LookupFunc(jp347_4).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20238BCu)) return;
            body_L42:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238A0, 2, true);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x18, ctx.R0);
            body_L43:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238C0, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20238D8u);
                ctx.R0 = 0x20FA8FCu;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x8, ctx.R0);
                // After offset 8 receives its final constant, R4 + 8 is passed to FUN_0202318C.
                ctx.R0 = ctx.R4;
                uint tmp500_497 = ctx.R0;
                uint tmp493_495 = 8u;
                uint tmp500_498 = tmp500_497 + tmp493_495;
                ctx.N = (int)(tmp500_498) < 0;
                ctx.Z = tmp500_498 == 0u;
                ctx.C = (tmp500_498 < tmp500_497);
                ctx.V = ((int)((tmp500_497 ^ tmp500_498) & (tmp493_495 ^ tmp500_498)) < 0);
                ctx.R0 = tmp500_498;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202318Cu, true);
                ctx.R14 = 0x20238CDu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20238CCu);
                Funcs.FUN_0202318C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20238CCu)) return;
            body_L44:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238C0, 2, true);
                uint tmp528_524 = ctx.R4;
                uint tmp520_522 = 0u;
                uint tmp528_525 = tmp528_524 + tmp520_522;
                ctx.N = (int)(tmp528_525) < 0;
                ctx.Z = tmp528_525 == 0u;
                ctx.C = (tmp528_525 < tmp528_524);
                ctx.V = ((int)((tmp528_524 ^ tmp528_525) & (tmp520_522 ^ tmp528_525)) < 0);
                ctx.R0 = tmp528_525;
                {
                    uint __spBase215 = ctx.R13;
                    uint sp215 = __spBase215;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(sp215);
                    uint t93 = NTRModern.ARM9.Memory.Read32(sp215 + 0x4u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp215, 2, false);
                    ctx.R13 = __spBase215 + 8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t93, (t93 & 1u) != 0u);
                    // A mismatched popped value goes to one of four labels in this method, or
                    // throws for addresses 0x202388A through 0x20238DB (0x202388A + 82 =
                    // 0x20238DC). Any other value leaves through IndirectJump and TailJump.
                    if ((t93 & ~1u) != __retAddr)
                    {
                        switch (t93 & ~1u)
                        {
                            case 0x20238A2u: goto body_L39;
                            case 0x20238B0u: goto body_L41;
                            case 0x20238BCu: goto body_L42;
                            case 0x20238C0u: goto body_L43;
                        }
                        if ((t93 & ~1u) - 0x202388Au < 82u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02023888", 0x20238CEu, t93);
                        uint __retTarget94 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, t93);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __retTarget94, __retAddr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t93 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Returns zero in R0 without touching memory or the stack. Only N and Z are updated,
            /// to false and true, and C and V keep whatever they held.
            /// </summary>
            public static void FUN_020238DC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x20238DCu);
                uint __retAddr = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238C0, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20238DCu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20238DCu);
                uint tmp14_11 = 0u;
                ctx.N = ((int)(tmp14_11) < 0);
                ctx.Z = tmp14_11 == 0u;
                ctx.R0 = tmp14_11;
                {
                    // With no frame pushed, t0 is R14 as it stands at exit. Unless R14 changed
                    // between entry and here, it equals the entry return address and the method
                    // returns normally. A target of 0x20238DE or 0x20238DF throws, and any other
                    // mismatch goes through IndirectJump and TailJump.
                    uint t0 = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t0, (t0 & 1u) != 0u);
                    if ((t0 & ~1u) != __retAddr)
                    {
                        if ((t0 & ~1u) - 0x20238DEu < 2u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020238DC", 0x20238DEu, t0);
                        uint __retTarget15 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, t0);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __retTarget15, __retAddr);
                    }
                    // The Thumb bit is taken from R14 rather than a popped word; it matches t0
                    // because t0 was read from R14.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Saves R4, keeps the incoming R0 in R4 and calls FUN_0205799C with R0 unchanged. It
            /// then returns that saved value in R0, so the caller gets its own argument back.
            /// </summary>
            public static void FUN_020238E0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x20238E0u);
                uint __retAddr = ctx.R14 & ~1u;
                // There is only one resume point. When the pending resume is for 0x20238E8, just
                // after the call, the prologue and the call are skipped, and the epilogue pops
                // whatever frame the current R13 points at.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x20238E8u))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238E0, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20238E0u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20238E0u);
                    uint spBase20 = ctx.R13;
                    uint spMin20 = spBase20 - 8u;
                    ctx.R13 = spBase20 - 8u;
                    NTRModern.ARM9.Memory.Write32(spMin20 + 0x0, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(spMin20 + 0x4, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spMin20, 2, true);
                    // Adding 0 moves R0 into R4 and sets flags; C and V always end false.
                    uint tmp29_25 = ctx.R0;
                    uint tmp12_10 = 0u;
                    uint tmp29_26 = tmp29_25 + tmp12_10;
                    ctx.N = (int)(tmp29_26) < 0;
                    ctx.Z = tmp29_26 == 0u;
                    ctx.C = (tmp29_26 < tmp29_25);
                    ctx.V = ((int)((tmp29_25 ^ tmp29_26) & (tmp12_10 ^ tmp29_26)) < 0);
                    ctx.R4 = tmp29_26;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205799Cu, true);
                    // 0x20238E8 | 1 = 0x20238E9 is the Thumb link value. The same site without bit
                    // 0 is the resume key used above and in TryResumeAt.
                    ctx.R14 = 0x20238E9u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x20238E8u);
                    Funcs.FUN_0205799C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20238E8u)) return;
                }
                // One extra cycle is added for the pop alongside two instruction fetches, and R0
                // is then restored from R4.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238E0, 2, true);
                uint tmp64_60 = ctx.R4;
                uint tmp47_45 = 0u;
                uint tmp64_61 = tmp64_60 + tmp47_45;
                ctx.N = (int)(tmp64_61) < 0;
                ctx.Z = tmp64_61 == 0u;
                ctx.C = (tmp64_61 < tmp64_60);
                ctx.V = ((int)((tmp64_60 ^ tmp64_61) & (tmp47_45 ^ tmp64_61)) < 0);
                ctx.R0 = tmp64_61;
                {
                    // Pops the R4 and link words saved by the prologue and releases the 8-byte
                    // frame.
                    uint __spBase68 = ctx.R13;
                    uint sp68 = __spBase68;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(sp68);
                    uint t49 = NTRModern.ARM9.Memory.Read32(sp68 + 0x4u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp68, 2, false);
                    ctx.R13 = __spBase68 + 8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t49, (t49 & 1u) != 0u);
                    // A mismatched popped value inside 0x20238E2 through 0x20238EB throws
                    // (0x20238E2 + 10 = 0x20238EC). Any other mismatch goes out through
                    // IndirectJump and TailJump.
                    if ((t49 & ~1u) != __retAddr)
                    {
                        if ((t49 & ~1u) - 0x20238E2u < 10u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020238E0", 0x20238EAu, t49);
                        uint __retTarget50 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, t49);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __retTarget50, __retAddr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t49 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Writes a four-word block at the address in R0: 0x20FA8FC at offset 0, then zero at
            /// offsets 4, 0xC and 8, in that order. R0 is returned unchanged, R1 ends as 0 and no
            /// stack frame is used.
            /// </summary>
            public static void FUN_020238EC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x20238ECu);
                uint __retAddr = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20238E0, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20238ECu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20238ECu);
                // The constant costs a literal-pool word read at 0x20238FC before it is stored.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20238FCu);
                ctx.R1 = 0x20FA8FCu;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x0, ctx.R1);
                // Moving 0 sets N false and Z true, while C and V keep their previous values; the
                // zero in R1 is then reused for all three stores.
                uint tmp17_14 = 0u;
                ctx.N = ((int)(tmp17_14) < 0);
                ctx.Z = tmp17_14 == 0u;
                ctx.R1 = tmp17_14;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x4, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 0xC, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x8, ctx.R1);
                {
                    uint t0 = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t0, (t0 & 1u) != 0u);
                    // Like FUN_020238DC, this returns through the live R14. A mismatch inside
                    // 0x20238EE through 0x20238FF throws (0x20238EE + 18 = 0x2023900), and other
                    // targets are dispatched through IndirectJump and TailJump.
                    if ((t0 & ~1u) != __retAddr)
                    {
                        if ((t0 & ~1u) - 0x20238EEu < 18u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020238EC", 0x20238F8u, t0);
                        uint __retTarget25 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, t0);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __retTarget25, __retAddr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
