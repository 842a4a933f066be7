/*
 * Three routines run guest ARM code against the registers and flags in RecompContext, guest memory
 * through Memory and Loads, and cycle accounting on Scheduler. Each one charges fetch cycles, can
 * hand off to HandleEvents, saves registers on the guest stack, does its work and then pops a
 * return address that decides how control leaves. FUN_020BD44C calls FUN_020BD47C with two stack
 * slots as out-parameters, then stores fixed values and the two results into a block at 0x219E240.
 * Labels reached through TakePendingResume or TryResumeAt let a method start again partway after
 * an unwind.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets bit 0 of the word at 0x21A9B08+4 to 1 when R0 is zero and to 0 otherwise. If the
        /// word at 0x21A9B08 is a non-zero pointer, it also stores 1 at that pointer plus 2060.
        /// Only R4 is saved and restored, and R0–R3 are left changed.
        /// </summary>
        public static void FUN_020BD41C(RecompContext ctx)
        {
            Recomp.NoteEntry(34329628);
            // The caller's return address with its low bit cleared; a popped address equal to this
            // means a plain return to the caller.
            uint __LR_CLEAR = ctx.R14 & ~1U;
            // A pending resume skips the prologue and jumps to the matching label, so the stack
            // must already hold the frame that the code at that label expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34329638)) goto L_34329638;
                if (Recomp.TakePendingResume(34329666)) goto L_34329666;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34329600, 2, true) + CPUTiming.FetchCycles(34329632, 2, true);
            Recomp.NoteBlock(ctx, 34329628);
            // Events are handled before the push, so HandleEvents sees the registers as they were
            // on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34329628);
            // Pushes R4 and the link register as two words below SP. SequentialSaving then takes
            // back the cost of the second, sequential access.
            uint __v0 = ctx.R13;
            uint __addr = (__v0 - 8);
            Memory.Write32(__addr, ctx.R4);
            Memory.Write32((__addr + 4), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
            ctx.R13 = (__v0 - 8);
            // R4 becomes 1 when R0 is zero and 0 otherwise, e.g. R0=5 gives R4=0. Z stays set from
            // this test.
            ctx.R4 = 1;
            uint __value = ctx.R0;
            ctx.Z = __value == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34329638, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34329632, 1, true);
                ctx.R4 = 0;
            }
            L_34329638:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329632, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34329668);
            ctx.R1 = 0x21A9B08;
            ctx.R0 = 1;
            ctx.R3 = Loads.Word(ctx.R1 + 4);
            ctx.R2 = 1;
            // Keeps every bit of the loaded word except bit 0, which comes from R4&1, so no other
            // flag bits change.
            ctx.R3 = ctx.R3 & ~ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R3;
            Memory.Write32((ctx.R1 + 4), ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint __v1 = ctx.R1;
            uint __dummy_v1 = (uint)(0);
            // The compare against zero sets all four flags, but only Z picks the branch. N, C and
            // V stay as a side effect.
            uint __result = (__v1 - __dummy_v1);
            ctx.N = (int)__result < 0;
            ctx.Z = __result == 0;
            ctx.C = __v1 >= __dummy_v1;
            ctx.V = (int)(((__v1 ^ __dummy_v1) & (__v1 ^ __result)) & 0x80000000) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34329666, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34329632, 1, true) + CPUTiming.FetchCycles(34329664, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34329672);
                // Stores R2, which still holds 1, at the pointer plus 2060.
                ctx.R0 = 2060;
                Memory.Write32((ctx.R1 + (uint)(int)ctx.R0), ctx.R2);
            }
            L_34329666:
            uint __dest, __addr3, __v8, __v9;
            // Pops R4 and the return address. The do/while(false) only scopes the switch, which
            // can jump back to a label inside this method.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34329664, 1, true);
                __dest = ctx.R13;
                __addr3 = __dest;
                ctx.R4 = Memory.Read32(__addr3);
                __v8 = Memory.Read32(__addr3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr3, 2, false);
                ctx.R13 = (__dest + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(__v8, (__v8 & 1) != 0);
                // A return to the caller's own address ends the method without any indirect jump.
                if ((__v8 & ~1U) == __LR_CLEAR) goto L_done;
                __v9 = __v8 & ~1U;
                // A return address that is a label in this method restarts there with the frame
                // already popped.
                switch (__v9)
                {
                    case 34329638: goto L_34329638;
                    case 34329666: goto L_34329666;
                }
            } while (false);
            // The unsigned subtraction wraps for addresses below 34329630, so only targets from
            // 34329630 to 34329675 that match no label throw.
            if ((__v8 & ~1U) - 34329630U <= 45U) throw Recomp.JumpError("FUN_020BD41C", 34329666, __v8);
            uint __lr_save = ctx.R14;
            // Any other target is run through IndirectJump, then TailJump gets the saved and
            // cleared link values.
            Recomp.IndirectJump(ctx, __v8);
            Recomp.TailJump(ctx, __lr_save, __LR_CLEAR);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 as it is at this point.
            L_done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
        /// <summary>
        /// Reserves two stack words, has FUN_020BD47C fill them from the index in R0, then stores
        /// fixed values and the adjusted results into the block at 0x219E240. The saved R1 and R2
        /// slots are used as the out-parameters, so on return R1 and R2 hold the results instead of
        /// their old values.
        /// </summary>
        public static void FUN_020BD44C(RecompContext ctx)
        {
            Recomp.NoteEntry(34329676);
            uint __LR_CLEAR = ctx.R14 & ~1U;
            // Resuming at 34329686 skips the prologue and the call, and continues right after
            // FUN_020BD47C would have returned.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34329686))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34329664, 5, true);
                Recomp.NoteBlock(ctx, 34329676);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34329676);
                // Pushes R1, R2, R3 and LR into 16 bytes. The first two slots are reused below as
                // result storage.
                uint __v1 = ctx.R13;
                uint __addr = (__v1 - 16);
                Memory.Write32(__addr, ctx.R1);
                Memory.Write32((__addr + 4), ctx.R2);
                Memory.Write32((__addr + 8), ctx.R3);
                Memory.Write32((__addr + 12), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
                ctx.R13 = (__v1 - 16);
                // R1 points at the saved R2 slot and R2 at the saved R1 slot. FUN_020BD47C writes
                // its first result through R1 and its second through R2.
                ctx.R1 = (ctx.R13 + 4);
                ctx.R2 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34329724, true);
                // The return address is the resume point 34329686 with its low bit set, which
                // marks Thumb state.
                ctx.R14 = 34329687;
                Recomp.PushActiveCall(34329686);
                Funcs.FUN_020BD47C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the method returns at once,
                // leaving its frame on the guest stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34329686)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34329664, 5, true) + CPUTiming.FetchCycles(34329696, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34329720);
            // Offsets 28, 32 and 36 get 1 and offset 52 gets 2, no matter what the call returned.
            ctx.R0 = 0x219E240;
            ctx.R1 = 1;
            Memory.Write32((ctx.R0 + 28), ctx.R1);
            Memory.Write32((ctx.R0 + 32), ctx.R1);
            Memory.Write32((ctx.R0 + 36), ctx.R1);
            ctx.R1 = 2;
            Memory.Write32((ctx.R0 + 52), ctx.R1);
            // Offset 40 gets the first result minus 15, e.g. 100 becomes 85.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R1 - 15;
            Memory.Write32((ctx.R0 + 40), ctx.R1);
            // Offset 44 gets the second result minus 12. Only C and V come from this subtraction,
            // because N and Z are set by the zero that follows.
            ctx.R1 = Loads.Word(ctx.R13);
            uint __v3 = ctx.R1;
            uint __dummy_v3 = (uint)(12);
            uint __result = (__v3 - __dummy_v3);
            ctx.C = __v3 >= __dummy_v3;
            ctx.V = (int)(((__v3 ^ __dummy_v3) & (__v3 ^ __result)) & 0x80000000) != 0;
            ctx.R1 = __result;
            Memory.Write32((ctx.R0 + 44), ctx.R1);
            // Storing 0 at offset 48 leaves N clear and Z set.
            uint __v4 = 0;
            ctx.N = (int)__v4 < 0;
            ctx.Z = __v4 == 0;
            ctx.R1 = __v4;
            Memory.Write32((ctx.R0 + 48), ctx.R1);
            uint __dest, __addr17, __v16;
            __dest = ctx.R13;
            __addr17 = __dest;
            // The pop loads the two results into R1 and R2 and the saved R3 back into R3.
            ctx.R1 = Memory.Read32(__addr17);
            ctx.R2 = Memory.Read32(__addr17 + 4);
            ctx.R3 = Memory.Read32(__addr17 + 8);
            __v16 = Memory.Read32(__addr17 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr17, 4, false);
            ctx.R13 = (__dest + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(__v16, (__v16 & 1) != 0);
            if ((__v16 & ~1U) != __LR_CLEAR)
            {
                // The unsigned range test spans 34329678 to 34329723. Any target in that span that
                // is not a return to the caller throws, because this method has no switch of
                // labels.
                if ((__v16 & ~1U) - 34329678U <= 45U) throw Recomp.JumpError("FUN_020BD44C", 34329716, __v16);
                uint __lr_save = ctx.R14;
                Recomp.IndirectJump(ctx, __v16);
                Recomp.TailJump(ctx, __lr_save, __LR_CLEAR);
            }
            // The Thumb bit comes from the popped return address, not from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__v16 & 1U) << 5), 0xFF);
        }
        /// <summary>
        /// Writes two values through the pointers in R1 and R2. When the pointer at 0x21A9B08 is
        /// non-zero, they come from the 8-byte entry at index R0 in a table whose base is read at
        /// that pointer plus 2044, each divided by 4096 rounding toward zero. When it is zero, they
        /// come from FUN_02072454 and two FUN_020185E8 calls. R3–R7 are restored and 16 bytes of
        /// locals are freed.
        /// </summary>
        public static void FUN_020BD47C(RecompContext ctx)
        {
            Recomp.NoteEntry(34329724);
            uint __LR_CLEAR = ctx.R14 & ~1U;
            // Each resume label continues inside the body, so a resume relies on the locals and
            // R5/R6 that were set up before the unwind.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34329772)) goto L_34329772;
                if (Recomp.TakePendingResume(34329774)) goto L_34329774;
                if (Recomp.TakePendingResume(34329790)) goto L_34329790;
                if (Recomp.TakePendingResume(34329792)) goto L_34329792;
                if (Recomp.TakePendingResume(34329794)) goto L_34329794;
                if (Recomp.TakePendingResume(34329804)) goto L_34329804;
                if (Recomp.TakePendingResume(34329818)) goto L_34329818;
                if (Recomp.TakePendingResume(34329820)) goto L_34329820;
                if (Recomp.TakePendingResume(34329838)) goto L_34329838;
                if (Recomp.TakePendingResume(34329840)) goto L_34329840;
                if (Recomp.TakePendingResume(34329852)) goto L_34329852;
                if (Recomp.TakePendingResume(34329870)) goto L_34329870;
                if (Recomp.TakePendingResume(34329872)) goto L_34329872;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34329696, 2, true) + CPUTiming.FetchCycles(34329728, 6, true);
            Recomp.NoteBlock(ctx, 34329724);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34329724);
            // Pushes R3–R7 and LR (24 bytes), then reserves 16 more bytes for two pairs of words.
            uint __v2 = ctx.R13;
            uint __addr = (__v2 - 24);
            Memory.Write32(__addr, ctx.R3);
            Memory.Write32((__addr + 4), ctx.R4);
            Memory.Write32((__addr + 8), ctx.R5);
            Memory.Write32((__addr + 12), ctx.R6);
            Memory.Write32((__addr + 16), ctx.R7);
            Memory.Write32((__addr + 20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
            ctx.R13 = (__v2 - 24);
            ctx.R13 = ctx.R13 - 16;
            // R5 and R6 keep the two output pointers, since R1 and R2 are overwritten at once.
            ctx.R5 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34329880);
            ctx.R1 = 0x21A9B08;
            ctx.R6 = ctx.R2;
            ctx.R2 = Loads.Word(ctx.R1);
            uint __v3 = ctx.R2;
            uint __dummy_v3 = (uint)(0);
            uint __result = (__v3 - __dummy_v3);
            ctx.Z = __result == 0;
            ctx.V = (int)(((__v3 ^ __dummy_v3) & (__v3 ^ __result)) & 0x80000000) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34329794, true);
                goto L_34329794;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34329728, 10, true) + CPUTiming.FetchCycles(34329760, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34329884);
            // The entry address is base + R0*8, e.g. index 3 is base+24. Its two words are read as
            // x and y.
            ctx.R1 = 2044;
            ctx.R2 = Loads.Word((ctx.R2 + (uint)(int)ctx.R1));
            ctx.R1 = ctx.R0 << 3;
            ctx.R0 = (ctx.R2 + ctx.R1);
            ctx.R1 = Loads.Word((ctx.R2 + ctx.R1));
            ctx.R0 = Loads.Word((ctx.R0 + 4));
            // x and y are stored twice, at SP/SP+4 and SP+8/SP+12. Only the second copy is read
            // back later.
            Memory.Write32(ctx.R13, ctx.R1);
            Memory.Write32((ctx.R13 + 4U), ctx.R0);
            Memory.Write32((ctx.R13 + 8U), ctx.R1);
            Memory.Write32((ctx.R13 + 12U), ctx.R0);
            uint __v5 = ctx.R1;
            uint __dummy_v5 = (uint)(0);
            uint __result5 = (__v5 - __dummy_v5);
            ctx.N = (int)__result5 < 0;
            ctx.V = (int)(((__v5 ^ __dummy_v5) & (__v5 ^ __result5)) & 0x80000000) != 0;
            // V is always false after a compare with zero, so N==V means x is non-negative.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34329772, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34329760, 4, true);
                // Negate, arithmetic shift by 12, negate again: a division by 4096 that rounds
                // toward zero. For example, x=-4097 gives -1 here, while a plain shift would give
                // -2.
                ctx.R0 = 0 - ctx.R1;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R0 = 0 - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34329774, true);
                goto L_34329774;
            }
            L_34329772:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329760, 1, true);
            ctx.R0 = (uint)((int)ctx.R1 >> 12);
            L_34329774:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329760, 4, true);
            // The rounded x goes through the first output pointer.
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint __v8 = ctx.R0;
            uint __dummy_v8 = (uint)(0);
            uint __result8 = (__v8 - __dummy_v8);
            ctx.N = (int)__result8 < 0;
            ctx.V = (int)(((__v8 ^ __dummy_v8) & (__v8 ^ __result8)) & 0x80000000) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34329790, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34329760, 4, true);
                ctx.R0 = 0 - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                uint __v10 = ctx.R0;
                uint __dummy_v10 = (uint)(0);
                uint __result10 = (__dummy_v10 - __v10);
                ctx.N = (int)__result10 < 0;
                ctx.Z = __result10 == 0;
                ctx.C = __dummy_v10 >= __v10;
                ctx.V = (int)(((__dummy_v10 ^ __v10) & (__dummy_v10 ^ __result10)) & 0x80000000) != 0;
                ctx.R0 = __result10;
                Scheduler.Cycles += CPUTiming.JumpCycles(34329792, true);
                goto L_34329792;
            }
            L_34329790:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329760, 1, true);
            // Carry takes bit 11 of R0, the last bit shifted out by the shift of 12.
            uint __v13 = (uint)((int)ctx.R0 >> 12);
            ctx.N = (int)__v13 < 0;
            ctx.Z = __v13 == 0;
            ctx.C = (ctx.R0 & 0x800U) != 0;
            ctx.R0 = __v13;
            L_34329792:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329792, 1, true);
            // The branch path ends here. The rounded y in R0 is written to the second pointer in
            // the shared epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(34329872, true);
            goto L_34329872;
            L_34329794:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329792, 5, true);
            // Keeps only the low 16 bits of R0, e.g. 0x12345 becomes 0x2345, and sets flags from
            // that value.
            ctx.R0 = ctx.R0 << 16;
            uint __v16 = ctx.R0 >> 16;
            ctx.N = (int)__v16 < 0;
            ctx.Z = __v16 == 0;
            ctx.C = (ctx.R0 & 0x00008000U) != 0;
            ctx.R0 = __v16;
            // FUN_02072454 receives that 16-bit value and a pointer to the pair slots at SP+8. x
            // and y are read back from those slots after the call.
            ctx.R1 = (ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(34022484, true);
            ctx.R14 = 34329805;
            Recomp.PushActiveCall(34329804);
            Funcs.FUN_02072454(ctx);
            Recomp.PopActiveCall();
            // Each call site shares this pattern: a failed resume returns with the frame still
            // pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34329804)) return;
            L_34329804:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329792, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint __v18 = ctx.R0;
            uint __dummy_v18 = (uint)(0);
            uint __result18 = (__v18 - __dummy_v18);
            ctx.N = (int)__result18 < 0;
            ctx.V = (int)(((__v18 ^ __dummy_v18) & (__v18 ^ __result18)) & 0x80000000) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34329818, true);
            }
            else
            {
                // Same rounding toward zero as above, with the result in R1 this time.
                Scheduler.Cycles += CPUTiming.FetchCycles(34329792, 4, true);
                ctx.R0 = 0 - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R1 = 0 - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34329820, true);
                goto L_34329820;
            }
            L_34329818:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329792, 1, true);
            ctx.R1 = (uint)((int)ctx.R0 >> 12);
            L_34329820:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329792, 2, true) + CPUTiming.FetchCycles(34329824, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34329888);
            // 334 is added to the rounded x.
            ctx.R0 = 334;
            ctx.R1 = ctx.R1 + (uint)(int)ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint __v19 = ctx.R0;
            uint __dummy_v19 = (uint)(0);
            uint __result19 = (__v19 - __dummy_v19);
            ctx.N = (int)__result19 < 0;
            ctx.V = (int)(((__v19 ^ __dummy_v19) & (__v19 ^ __result19)) & 0x80000000) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34329838, true);
            }
            else
            {
                // The rounded y goes to R4 and is used after the first FUN_020185E8 call.
                Scheduler.Cycles += CPUTiming.FetchCycles(34329824, 4, true);
                ctx.R0 = 0 - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R4 = 0 - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34329840, true);
                goto L_34329840;
            }
            L_34329838:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329824, 1, true);
            ctx.R4 = (uint)((int)ctx.R0 >> 12);
            L_34329840:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329824, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34329892);
            // First FUN_020185E8 call: R0 = (rounded x + 334) * 240 and R1 = 669. Adding zero to
            // 669 only sets flags.
            ctx.R7 = 669;
            ctx.R0 = 240;
            uint __v21 = ctx.R1 * ctx.R0;
            ctx.R0 = __v21;
            uint __v22 = ctx.R7;
            uint __addr23 = (uint)(0);
            uint __v20 = __v22 + __addr23;
            ctx.N = (int)__v20 < 0;
            ctx.Z = __v20 == 0;
            ctx.C = __v20 < __v22;
            ctx.V = (int)(((__v22 ^ __v20) & (__addr23 ^ __v20)) & 0x80000000) != 0;
            ctx.R1 = __v20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false); ctx.R14 = 34329853;
            Recomp.PushActiveCall(34329852);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34329852)) return;
            L_34329852:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329824, 2, true) + CPUTiming.FetchCycles(34329856, 7, true);
            // The call's R0 plus 4 goes through the first output pointer. This overwrites nothing
            // from the table path, because that path never reaches here.
            ctx.R0 = ctx.R0 + 4;
            Memory.Write32(ctx.R5, ctx.R0);
            // Second call: R1 = 669 - 209 = 460 and R0 = (rounded y + 230) * 168.
            ctx.R7 = ctx.R7 - 209;
            ctx.R4 = ctx.R4 + 230;
            ctx.R0 = 168;
            uint __v25 = ctx.R4 * ctx.R0;
            ctx.R0 = __v25;
            uint __v26 = ctx.R7;
            uint __addr27 = (uint)(0);
            uint __v24 = __v26 + __addr27;
            ctx.N = (int)__v24 < 0;
            ctx.Z = __v24 == 0;
            ctx.C = __v24 < __v26;
            ctx.V = (int)(((__v26 ^ __v24) & (__addr27 ^ __v24)) & 0x80000000) != 0;
            ctx.R1 = __v24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false); ctx.R14 = 34329871;
            Recomp.PushActiveCall(34329870);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34329870)) return;
            L_34329870:
            Scheduler.Cycles += CPUTiming.FetchCycles(34329856, 1, true);
            // Adds 6 to the second call's result and falls into the epilogue, which stores it
            // through the second pointer.
            uint __v29 = ctx.R0;
            uint __dummy_v29 = (uint)(6);
            uint __result29 = (__v29 + __dummy_v29);
            ctx.N = (int)__result29 < 0;
            ctx.Z = __result29 == 0;
            ctx.C = __result29 < __v29;
            ctx.V = (int)(((__v29 ^ __result29) & (__dummy_v29 ^ __result29)) & 0x80000000) != 0;
            ctx.R0 = __result29;
            L_34329872:
            uint __dest, __addr32, __v31, __v33;
            do
            {
                // Every path reaches here with R0 holding the second output. It is written before
                // the locals are dropped and the saved registers come back.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34329856, 3, true);
                Memory.Write32(ctx.R6, ctx.R0);
                ctx.R13 = ctx.R13 + 16;
                __dest = ctx.R13;
                __addr32 = __dest;
                ctx.R3 = Memory.Read32(__addr32);
                ctx.R4 = Memory.Read32(__addr32 + 4);
                ctx.R5 = Memory.Read32(__addr32 + 8);
                ctx.R6 = Memory.Read32(__addr32 + 12);
                ctx.R7 = Memory.Read32(__addr32 + 16);
                __v31 = Memory.Read32(__addr32 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr32, 6, false);
                ctx.R13 = (__dest + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(__v31, (__v31 & 1) != 0);
                // The epilogue pops the return address, and a return to the caller's address ends
                // the method.
                if ((__v31 & ~1U) == __LR_CLEAR) goto L_done;
                __v33 = __v31 & ~1U;
                // Nested ranges split the known labels into four small switches.
                if (__v33 <= 34329818U)
                {
                    if (__v33 <= 34329774U)
                    {
                        switch (__v33)
                        {
                            case 34329772: goto L_34329772;
                            case 34329774: goto L_34329774;
                        }
                    }
                    else
                    {
                        switch (__v33)
                        {
                            case 34329790: goto L_34329790;
                            // Targets 34329791 and 34329793 go to the range check below, which
                            // throws because they fall inside 34329726–34329895.
                            case 34329791: goto L_34329791;
                            case 34329792: goto L_34329792;
                            case 34329793: goto L_34329793;
                            case 34329794: goto L_34329794;
                            case 34329818: goto L_34329818;
                        }
                    }
                }
                else
                {
                    if (__v33 <= 34329838U)
                    {
                        switch (__v33)
                        {
                            case 34329820: goto L_34329820;
                            case 34329838: goto L_34329838;
                        }
                    }
                    else
                    {
                        switch (__v33)
                        {
                            case 34329840: goto L_34329840;
                            case 34329872: goto L_34329872;
                        }
                    }
                }
            } while (false);
            // Any target that matches no label and lies in the method's range throws. Others go
            // through IndirectJump and TailJump.
            L_34329791: L_34329793:
            if ((__v31 & ~1U) - 34329726U <= 169U) throw Recomp.JumpError("FUN_020BD47C", 34329876, __v31);
            uint __lr_save = ctx.R14;
            Recomp.IndirectJump(ctx, __v31);
            Recomp.TailJump(ctx, __lr_save, __LR_CLEAR);
            // The Thumb bit is set from bit 0 of the popped return address.
            L_done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__v31 & 1U) << 5), 0xFF);
        }
    }
}
