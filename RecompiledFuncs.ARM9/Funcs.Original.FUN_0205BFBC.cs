/*
 * Runs one Thumb routine against emulated registers and memory, taking its arguments in R0, R1 and
 * R2 and returning to the caller address captured at entry. It first calls FUN_0205C0EC(1, R0) and
 * exits at once if that returns zero; otherwise it takes the word at 0x219E1EC plus 0x30 as a base
 * that it passes to FUN_0206A638 and FUN_01FF9A60 and whose fields at +0x14, +0x1C and +0x24 it
 * writes. A nonzero first argument takes one of two setup paths, chosen by whether the second
 * argument is 2, and both end in FUN_0205C6E0(1) when the byte at 0x219C078 is nonzero. A zero
 * first argument clears three halfwords at 0x219C078, makes a table-driven indirect call and ends
 * in FUN_0205C6E0(0) under the same byte test. Every path adds fetch, literal-read and branch
 * costs to Scheduler.Cycles, and every call site checks for unwinding, with labels that the entry
 * dispatch and both epilogues can jump back into.
 */
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The first, second and third arguments are kept in R6, R7 and R5 across all calls. R3
            /// to R7 and R14 are saved on the emulated stack at entry and restored by whichever of
            /// the two epilogues runs.
            /// </summary>
            public static void FUN_0205BFBC(LibRecomp.RecompContext ctx)
            {
                const uint __entry = 0x205BFBCu;
                LibRecomp.ARM9.Recomp.NoteEntry(__entry);
                // The caller's return address with bit 0 cleared. Each epilogue compares the
                // popped return address against it to decide between a plain return and a jump
                // elsewhere.
                uint mode = ctx.R14 & ~1u;
                // With a resume pending, each label address is offered to TakePendingResume in
                // order. The first one accepted jumps straight into the body, skipping the
                // prologue, the entry cycle charge and the event check. If none is accepted,
                // execution starts from the top.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205BFCCu)) { goto __resume_205BFCC; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205BFD2u)) { goto __resume_205BFD2; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205BFE6u)) { goto __resume_205BFE6; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205BFF8u)) { goto __resume_205BFF8; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C000u)) { goto __resume_205C000; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C010u)) { goto __resume_205C010; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C022u)) { goto __resume_205C022; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C028u)) { goto __resume_205C028; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C030u)) { goto __resume_205C030; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C03Cu)) { goto __resume_205C03C; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C056u)) { goto __resume_205C056; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C060u)) { goto __resume_205C060; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C070u)) { goto __resume_205C070; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C084u)) { goto __resume_205C084; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C086u)) { goto __resume_205C086; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C088u)) { goto __resume_205C088; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C092u)) { goto __resume_205C092; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C0A0u)) { goto __resume_205C0A0; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C0A2u)) { goto __resume_205C0A2; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C0B4u)) { goto __resume_205C0B4; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C0C0u)) { goto __resume_205C0C0; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C0C6u)) { goto __resume_205C0C6; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C0CEu)) { goto __resume_205C0CE; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205C0DAu)) { goto __resume_205C0DA; }
                }
                // The fetch cost is split across two address arguments: 2 instructions are charged
                // against 0x205BFA0 and the next 6 against 0x205BFC0, so the entry at 0x205BFBC is
                // counted where it actually sits.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205BFA0u, 2, true) + CPUTiming.FetchCycles(0x205BFC0u, 6, true));
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x205BFBCu);
                // Scheduler events are serviced here, before any register is saved, only once
                // Cycles has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x205BFBCu); }
                // Pushes R3 to R7 and LR as six words written upward from SP-0x18, so LR lands at
                // SP-4 and the new SP points at the saved R3. Both epilogues read back this same
                // layout.
                uint r13_7 = ctx.R13;
                uint __addr_4 = r13_7 - 0x18u;
                Memory.Write32(__addr_4, ctx.R3);
                Memory.Write32(__addr_4 + 0x4u, ctx.R4);
                Memory.Write32(__addr_4 + 0x8u, ctx.R5);
                Memory.Write32(__addr_4 + 0xCu, ctx.R6);
                Memory.Write32(__addr_4 + 0x10u, ctx.R7);
                Memory.Write32(__addr_4 + 0x14u, ctx.R14);
                // After the six stores, the amount that SequentialSaving reports for six
                // consecutive words from __addr_4 is taken off the cycle count.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(__addr_4, 6, true);
                ctx.R13 = r13_7 - 0x18u;
                // The first two arguments move into R6 and R7 so they survive the calls below, and
                // R0 and R1 are rebuilt as (1, first argument) for FUN_0205C0EC.
                ctx.R6 = ctx.R0;
                ctx.R7 = ctx.R1;
                ctx.R0 = 0x1u;
                ctx.R1 = ctx.R6;
                // Adding zero copies R2 into R5 and sets N and Z from it; C and V always come out
                // false because nothing is added. The same pattern recurs below wherever a
                // register is copied with flags.
                uint __b_10 = ctx.R2;
                uint __b_10_r = 0x0u;
                uint __adds_10 = __b_10 + __b_10_r;
                ctx.N = (int)__adds_10 < 0;
                ctx.Z = __adds_10 == 0;
                ctx.C = __adds_10 < __b_10;
                ctx.V = (int)((__b_10 ^ __adds_10) & (__b_10_r ^ __adds_10)) < 0;
                ctx.R5 = __adds_10;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C0ECu, true));
                // R14 holds the return address with bit 0 set to mark Thumb state. PushActiveCall
                // and PopActiveCall bracket the call with the unmarked address, which is also the
                // resume label that follows.
                ctx.R14 = 0x205BFCDu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205BFCCu);
                Funcs.FUN_0205C0EC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If unwinding is in progress and TryResumeAt does not accept 0x205BFCC, the
                // function returns without restoring its frame. Every later call site repeats this
                // check with its own address.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205BFCCu)) { return; }
            __resume_205BFCC:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205BFC0u, 2, true));
                // Compares R0 against zero. Z is set only when FUN_0205C0EC returned 0, and C is
                // always true for a compare with zero.
                uint __cmp_32 = ctx.R0;
                uint __cmp_32_r = 0x0u;
                uint __subs_32 = __cmp_32 - __cmp_32_r;
                ctx.N = (int)__subs_32 < 0;
                ctx.Z = __subs_32 == 0;
                ctx.C = __cmp_32 >= __cmp_32_r;
                ctx.V = (int)((__cmp_32 ^ __cmp_32_r) & (__cmp_32 ^ __subs_32)) < 0;
                // A nonzero result continues at 0x205BFD2 and is charged a branch. A zero result
                // is charged one more fetched instruction plus the branch, then skips the whole
                // body and pops the frame at 0x205C0DA.
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205BFD2u, true));
                } else {
                    Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205BFC0u, 1, true));
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C0DAu, true));
                    goto __resume_205C0DA;
                }
            __resume_205BFD2:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205BFC0u, 5, true));
                // The constant 0x219E1EC is placed straight into R0, but the timing still charges
                // the literal-word read from 0x205C0DC. The same pattern repeats below for
                // 0x205C0E0, 0x205C0E4 and 0x205C0E8.
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x205C0DCu);
                ctx.R0 = 0x219E1ECu;
                ctx.R4 = Loads.Word(ctx.R0);
                // R4 becomes the base, the loaded pointer plus 0x30. On the nonzero-first-argument
                // paths it stays until 0x205C088 replaces it with 1; the zero-argument path at
                // 0x205C0A2 never reaches that point and still passes it to FUN_0206A638.
                ctx.R4 = ctx.R4 + 0x30u;
                uint __cmp_39 = ctx.R6;
                uint __cmp_39_r = 0x0u;
                uint __subs_39 = __cmp_39 - __cmp_39_r;
                ctx.Z = __subs_39 == 0;
                ctx.C = __cmp_39 >= __cmp_39_r;
                ctx.V = (int)((__cmp_39 ^ __cmp_39_r) & (__cmp_39 ^ __subs_39)) < 0;
                // A zero first argument goes to the 0x205C0A2 path, which uses neither the second
                // nor the third argument.
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C0A2u, true));
                    goto __resume_205C0A2;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205BFC0u, 2, true));
                uint __cmp_42 = ctx.R7;
                uint __cmp_42_r = 0x2u;
                uint __subs_42 = __cmp_42 - __cmp_42_r;
                ctx.N = (int)__subs_42 < 0;
                ctx.Z = __subs_42 == 0;
                ctx.C = __cmp_42 >= __cmp_42_r;
                ctx.V = (int)((__cmp_42 ^ __cmp_42_r) & (__cmp_42 ^ __subs_42)) < 0;
                // A second argument of exactly 2 takes the fixed-constant path below. Any other
                // value, 0 and 1 included, goes to 0x205C028, where it scales a value returned by
                // FUN_0205C144.
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C028u, true));
                    goto __resume_205C028;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205BFE0u, 3, true));
                // On the fixed path, FUN_020586F0 is called with R0 = 0xA6.
                ctx.R0 = 0xA6u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x20586F0u, true));
                ctx.R14 = 0x205BFE7u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205BFE6u);
                Funcs.FUN_020586F0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205BFE6u)) { return; }
            __resume_205BFE6:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205BFE0u, 9, true));
                // 0x12 is stored at [SP] as a fifth, stack-passed argument, which overwrites the
                // saved-R3 slot; R3 is therefore restored as 0x12 on return. The register
                // arguments are the word at 0x2121CF4+0x24, then 0xC, 0x1A and 0xE8.
                ctx.R0 = 0x12u;
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x205C0E0u);
                ctx.R0 = 0x2121CF4u;
                ctx.R1 = 0xCu;
                ctx.R0 = Loads.Word(ctx.R0 + 0x24u);
                ctx.R2 = 0x1Au;
                uint mov_arg_47 = 0xE8u;
                ctx.N = (int)mov_arg_47 < 0;
                ctx.Z = mov_arg_47 == 0;
                ctx.R3 = mov_arg_47;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C134u, true));
                ctx.R14 = 0x205BFF9u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205BFF8u);
                Funcs.FUN_0205C134(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205BFF8u)) { return; }
            __resume_205BFF8:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205BFE0u, 4, true));
                // Calls FUN_0206A638(base, 0). R4 still holds the base because the calls above
                // preserve it.
                uint __b_50 = ctx.R4;
                uint __b_50_r = 0x0u;
                uint __adds_50 = __b_50 + __b_50_r;
                ctx.C = __adds_50 < __b_50;
                ctx.V = (int)((__b_50 ^ __adds_50) & (__b_50_r ^ __adds_50)) < 0;
                ctx.R0 = __adds_50;
                uint mov_arg_51 = 0x0u;
                ctx.N = (int)mov_arg_51 < 0;
                ctx.Z = mov_arg_51 == 0;
                ctx.R1 = mov_arg_51;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x206A638u, true));
                ctx.R14 = 0x205C001u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C000u);
                Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C000u)) { return; }
            __resume_205C000:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C000u, 8, true));
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x205C0E4u);
                // Builds R0 = 0x20E4900 + R5*0x30 with R1 = base and R2 = 0x30 for FUN_01FF9A60.
                // For example, R5 = 2 gives 0x20E4900 + 0x60 = 0x20E4960.
                ctx.R1 = 0x20E4900u;
                ctx.R2 = 0x30u;
                ctx.R0 = ctx.R5;
                uint __b_54 = ctx.R2;
                uint __c_54 = ctx.R0;
                uint __mul_54 = __b_54 * __c_54;
                ctx.R0 = __mul_54;
                uint __op1_54 = ctx.R1;
                uint __op2_54 = ctx.R0;
                uint __add_54 = __op1_54 + __op2_54;
                ctx.R0 = __add_54;
                uint __b_55 = ctx.R4;
                uint __b_55_r = 0x0u;
                uint __adds_55 = __b_55 + __b_55_r;
                ctx.N = (int)__adds_55 < 0;
                ctx.Z = __adds_55 == 0;
                ctx.C = __adds_55 < __b_55;
                ctx.V = (int)((__b_55 ^ __adds_55) & (__b_55_r ^ __adds_55)) < 0;
                ctx.R1 = __adds_55;
                // This call is charged a flat 2 cycles rather than a JumpCycles figure.
                Scheduler.Cycles += 2;
                ctx.R14 = 0x205C011u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C010u);
                Funcs.FUN_01FF9A60(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C010u)) { return; }
            __resume_205C010:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C000u, 7, true));
                // Stores 0x9E at base+0x1C and 0x9E - 0xAE = 0xFFFFFFF0 (-16) at base+0x24.
                ctx.R1 = 0x9Eu;
                ctx.R0 = 0x9Eu;
                ctx.R0 = ctx.R0 - 0xAEu;
                Memory.Write32(ctx.R4 + 0x1Cu, ctx.R1);
                Memory.Write32(ctx.R4 + 0x24u, ctx.R0);
                // The third argument chooses the value for base+0x14. Zero stores R0's 0xFFFFFFF0
                // (-16); nonzero stores 0x9E - 0xAD = 0xFFFFFFF1 (-15). Both branches then join at
                // 0x205C088.
                uint __test_60 = ctx.R5;
                ctx.Z = __test_60 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C022u, true));
                } else {
                    Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C000u, 1, true) + CPUTiming.FetchCycles(0x205C020u, 1, true));
                    Memory.Write32(ctx.R4 + 0x14u, ctx.R0);
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C088u, true));
                    goto __resume_205C088;
                }
            __resume_205C022:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C020u, 3, true));
                ctx.R1 = ctx.R1 - 0xADu;
                Memory.Write32(ctx.R4 + 0x14u, ctx.R1);
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C088u, true));
                goto __resume_205C088;
            __resume_205C028:;
                // Path for a second argument other than 2: calls FUN_0205C144 with the word at
                // 0x2121CF4+0x24.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C020u, 4, true));
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x205C0E0u);
                ctx.R0 = 0x2121CF4u;
                ctx.R0 = Loads.Word(ctx.R0 + 0x24u);
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C144u, true));
                ctx.R14 = 0x205C031u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C030u);
                Funcs.FUN_0205C144(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C030u)) { return; }
            __resume_205C030:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C020u, 6, true));
                // R6 = returned value times the second argument. For example, a result of 8 with a
                // second argument of 3 gives 0x18, so FUN_020586F0 receives 0x90 + 0x18 = 0xA8. R6
                // stays live until the field updates after 0x205C070.
                ctx.R6 = ctx.R7;
                uint __b_64 = ctx.R0;
                uint __c_64 = ctx.R6;
                uint __mul_64 = __b_64 * __c_64;
                ctx.R6 = __mul_64;
                ctx.R0 = ctx.R6;
                uint __b_65 = ctx.R0;
                uint __b_65_r = 0x90u;
                uint __adds_65 = __b_65 + __b_65_r;
                ctx.N = (int)__adds_65 < 0;
                ctx.Z = __adds_65 == 0;
                ctx.C = __adds_65 < __b_65;
                ctx.V = (int)((__b_65 ^ __adds_65) & (__b_65_r ^ __adds_65)) < 0;
                ctx.R0 = __adds_65;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x20586F0u, true));
                ctx.R14 = 0x205C03Du;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C03Cu);
                Funcs.FUN_020586F0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C03Cu)) { return; }
            __resume_205C03C:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C020u, 2, true) + CPUTiming.FetchCycles(0x205C040u, 11, true));
                // The stack argument is 0x30 - R6, cut to its low 16 bits by shifting left 16 and
                // then logically right 16. R6 = 0x18 gives 0x18; R6 = 0x40 gives 0xFFFFFFF0,
                // truncated to 0xFFF0.
                ctx.R0 = 0x30u;
                uint __b_69 = ctx.R0;
                uint __c_69 = ctx.R6;
                uint __sub_69 = __b_69 - __c_69;
                ctx.V = (int)((__b_69 ^ __c_69) & (__b_69 ^ __sub_69)) < 0;
                ctx.R0 = __sub_69;
                ctx.R0 = ctx.R0 << 0x10;
                ctx.R0 = ctx.R0 >> 0x10;
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x205C0E0u);
                ctx.R0 = 0x2121CF4u;
                // R2 is R6 sign-extended from bit 15: a shift left by 16 followed by an arithmetic
                // shift right by 16, with C taking bit 15 as the last bit shifted out. R6 = 0x18
                // stays 0x18, while R6 = 0x8000 becomes 0xFFFF8000.
                ctx.R2 = ctx.R6 << 0x10;
                ctx.R0 = Loads.Word(ctx.R0 + 0x24u);
                ctx.R1 = 0xCu;
                uint __b_73 = ctx.R2;
                uint __arith_73 = (uint)((int)__b_73 >> 0x10);
                bool __carry_73 = (__b_73 & 0x8000u) != 0;
                ctx.C = __carry_73;
                ctx.R2 = __arith_73;
                uint mov_arg_73 = 0xE8u;
                ctx.N = (int)mov_arg_73 < 0;
                ctx.Z = mov_arg_73 == 0;
                ctx.R3 = mov_arg_73;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C134u, true));
                ctx.R14 = 0x205C057u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C056u);
                Funcs.FUN_0205C134(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C056u)) { return; }
            __resume_205C056:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C040u, 5, true));
                // Calls FUN_0206A638(base, 0). R7 is zeroed here so the -16 or -15 written below
                // can be formed by subtracting from it.
                uint __b_75 = ctx.R4;
                uint __b_75_r = 0x0u;
                uint __adds_75 = __b_75 + __b_75_r;
                ctx.C = __adds_75 < __b_75;
                ctx.V = (int)((__b_75 ^ __adds_75) & (__b_75_r ^ __adds_75)) < 0;
                ctx.R0 = __adds_75;
                ctx.R1 = 0x0u;
                uint mov_arg_76 = 0x0u;
                ctx.N = (int)mov_arg_76 < 0;
                ctx.Z = mov_arg_76 == 0;
                ctx.R7 = mov_arg_76;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x206A638u, true));
                ctx.R14 = 0x205C061u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C060u);
                Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C060u)) { return; }
            __resume_205C060:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C060u, 8, true));
                // Same call as on the fixed path: FUN_01FF9A60(0x20E4900 + R5*0x30, base, 0x30),
                // again charged a flat 2 cycles.
                ctx.R0 = 0x30u;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x205C0E4u);
                ctx.R1 = 0x20E4900u;
                uint __b_78 = ctx.R5;
                uint __c_78 = ctx.R0;
                uint __mul_78 = __b_78 * __c_78;
                ctx.R0 = __mul_78;
                uint __op1_79 = ctx.R1;
                uint __op2_79 = ctx.R0;
                uint __add_79 = __op1_79 + __op2_79;
                ctx.R0 = __add_79;
                uint __b_80 = ctx.R4;
                uint __b_80_r = 0x0u;
                uint __adds_80 = __b_80 + __b_80_r;
                ctx.C = __adds_80 < __b_80;
                ctx.V = (int)((__b_80 ^ __adds_80) & (__b_80_r ^ __adds_80)) < 0;
                ctx.R1 = __adds_80;
                uint mov_arg_81 = 0x30u;
                ctx.N = (int)mov_arg_81 < 0;
                ctx.Z = mov_arg_81 == 0;
                ctx.R2 = mov_arg_81;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x205C071u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C070u);
                Funcs.FUN_01FF9A60(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C070u)) { return; }
            __resume_205C070:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C060u, 8, true));
                // Read-modify-writes base+0x1C += R6 and base+0x24 -= R6. With R6 = 0x18, a value
                // of 0x100 at +0x1C becomes 0x118.
                ctx.R0 = Loads.Word(ctx.R4 + 0x1Cu);
                uint __op1_83 = ctx.R0;
                uint __op2_83 = ctx.R6;
                uint __add_83 = __op1_83 + __op2_83;
                ctx.R0 = __add_83;
                Memory.Write32(ctx.R4 + 0x1Cu, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 0x24u);
                uint __b_84 = ctx.R0;
                uint __c_84 = ctx.R6;
                uint __sub_84 = __b_84 - __c_84;
                ctx.R0 = __sub_84;
                Memory.Write32(ctx.R4 + 0x24u, ctx.R0);
                // As on the fixed path, a zero third argument yields 0 - 0x10 = 0xFFFFFFF0 and a
                // nonzero one yields 0 - 0xF = 0xFFFFFFF1. Either value is stored at base+0x14 at
                // 0x205C086.
                uint __test_85 = ctx.R5;
                ctx.Z = __test_85 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C084u, true));
                } else {
                    Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C080u, 2, true));
                    ctx.R7 = ctx.R7 - 0x10u;
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C086u, true));
                    goto __resume_205C086;
                }
            __resume_205C084:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C080u, 1, true));
                ctx.R7 = ctx.R7 - 0xFu;
            __resume_205C086:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C080u, 1, true));
                Memory.Write32(ctx.R4 + 0x14u, ctx.R7);
            __resume_205C088:;
                // Both nonzero-first-argument paths join here to call FUN_0206A638(base, 1). R4 is
                // set to 1 at the same time and becomes the argument for FUN_0205C6E0.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C080u, 5, true));
                uint __b_89 = ctx.R4;
                uint __b_89_r = 0x0u;
                uint __adds_89 = __b_89 + __b_89_r;
                ctx.C = __adds_89 < __b_89;
                ctx.V = (int)((__b_89 ^ __adds_89) & (__b_89_r ^ __adds_89)) < 0;
                ctx.R0 = __adds_89;
                ctx.R1 = 0x1u;
                uint mov_arg_90 = 0x1u;
                ctx.N = (int)mov_arg_90 < 0;
                ctx.Z = mov_arg_90 == 0;
                ctx.R4 = mov_arg_90;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x206A638u, true));
                ctx.R14 = 0x205C093u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C092u);
                Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C092u)) { return; }
            __resume_205C092:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C080u, 4, true));
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x205C0E8u);
                // The byte at 0x219C078 gates the last call. If it is zero, control goes straight
                // to the epilogue at 0x205C0DA.
                ctx.R0 = 0x219C078u;
                ctx.R0 = Memory.Read8(ctx.R0);
                uint __cmp_93 = ctx.R0;
                uint __cmp_93_r = 0x0u;
                uint __subs_93 = __cmp_93 - __cmp_93_r;
                ctx.N = (int)__subs_93 < 0;
                ctx.Z = __subs_93 == 0;
                ctx.C = __cmp_93 >= __cmp_93_r;
                ctx.V = (int)((__cmp_93 ^ __cmp_93_r) & (__cmp_93 ^ __subs_93)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C0DAu, true));
                    goto __resume_205C0DA;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C080u, 3, true));
                // Calls FUN_0205C6E0 with R0 = 1, taken from R4.
                uint __b_97 = ctx.R4;
                uint __b_97_r = 0x0u;
                uint __adds_97 = __b_97 + __b_97_r;
                ctx.N = (int)__adds_97 < 0;
                ctx.Z = __adds_97 == 0;
                ctx.C = __adds_97 < __b_97;
                ctx.V = (int)((__b_97 ^ __adds_97) & (__b_97_r ^ __adds_97)) < 0;
                ctx.R0 = __adds_97;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C6E0u, true));
                ctx.R14 = 0x205C0A1u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C0A0u);
                Funcs.FUN_0205C6E0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C0A0u)) { return; }
            __resume_205C0A0:;
                // Epilogue after that call. One extra cycle is charged on top of a single fetch,
                // then the six saved words are popped in push order.
                Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x205C0A0u, 1, true);
                uint r13_102 = ctx.R13;
                uint __addr_102 = r13_102;
                ctx.R3 = Memory.Read32(__addr_102);
                ctx.R4 = Memory.Read32(__addr_102 + 0x4u);
                ctx.R5 = Memory.Read32(__addr_102 + 0x8u);
                ctx.R6 = Memory.Read32(__addr_102 + 0xCu);
                ctx.R7 = Memory.Read32(__addr_102 + 0x10u);
                uint __lr_103 = Memory.Read32(__addr_102 + 0x14u);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(__addr_102, 6, false);
                ctx.R13 = r13_102 + 0x18u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(__lr_103, (__lr_103 & 1u) != 0);
                // A popped address equal to mode is an ordinary return to the caller.
                if ((__lr_103 & ~1u) == mode) {
                    // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return
                    // address before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (__lr_103 & 0x1u) << 5, 0xFF);
                    return;
                }
                // Any other popped address that matches a label in this function re-enters the
                // body there. An unlisted address from 0x205BFBE to 0x205C0EB raises JumpError.
                // Anything outside that range is handled by IndirectJump and then TailJump, which
                // is given the R14 held before the jump.
                switch(__lr_103 & ~1u){
                    case 0x205BFD2u: goto __resume_205BFD2;
                    case 0x205C022u: goto __resume_205C022;
                    case 0x205C028u: goto __resume_205C028;
                    case 0x205C084u: goto __resume_205C084;
                    case 0x205C086u: goto __resume_205C086;
                    case 0x205C088u: goto __resume_205C088;
                    case 0x205C0A2u: goto __resume_205C0A2;
                    case 0x205C0C0u: goto __resume_205C0C0;
                    case 0x205C0DAu: goto __resume_205C0DA;
                }
                if ((__lr_103 & ~1u) >= 0x205BFBEu && (__lr_103 & ~1u) <= 0x205C0EBu) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205BFBC", 0x205C0A0u, __lr_103); }
                uint __saveR14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __lr_103);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14, mode);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (__lr_103 & 0x1u) << 5, 0xFF);
                return;
            __resume_205C0A2:;
                // Zero-first-argument path: with R7 = 0 it clears the halfwords at 0x219C078+8,
                // +0xE and +0xC in that order. It keeps 0x219C078 in R5 for the later byte test
                // and 0x2121CF4 in R6.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C0A0u, 9, true));
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x205C0E8u);
                ctx.R5 = 0x219C078u;
                uint mov_arg_105 = 0x0u;
                ctx.N = (int)mov_arg_105 < 0;
                ctx.Z = mov_arg_105 == 0;
                ctx.R7 = mov_arg_105;
                Memory.Write16(ctx.R5 + 0x8u, (ushort)ctx.R7);
                Memory.Write16(ctx.R5 + 0xEu, (ushort)ctx.R7);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x205C0E0u);
                ctx.R6 = 0x2121CF4u;
                Memory.Write16(ctx.R5 + 0xCu, (ushort)ctx.R7);
                // Calls FUN_02025118 with the word at 0x2121CF4+0x24.
                ctx.R0 = Loads.Word(ctx.R6 + 0x24u);
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x2025118u, true));
                ctx.R14 = 0x205C0B5u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C0B4u);
                Funcs.FUN_02025118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C0B4u)) { return; }
            __resume_205C0B4:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C0A0u, 6, true));
                // Sets up an indirect call. The object is the word at +0x14 of the word at
                // 0x2121CF4+0x24; its first word points to a table, and the table entry at +0xC is
                // the target, called with R0 = object and R1 = 0.
                ctx.R0 = Loads.Word(ctx.R6 + 0x24u);
                uint mov_arg_107 = 0x0u;
                ctx.N = (int)mov_arg_107 < 0;
                ctx.Z = mov_arg_107 == 0;
                ctx.R1 = mov_arg_107;
                ctx.R0 = Loads.Word(ctx.R0 + 0x14u);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 0xCu);
                uint __blx_target_108 = ctx.R2;
                ctx.R14 = 0x205C0C1u;
                // Bit 0 of the target selects Thumb or ARM timing. Unlike the direct calls, this
                // call has no PushActiveCall bracket, but the unwinding check still uses
                // 0x205C0C0.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(__blx_target_108, (__blx_target_108 & 1u) != 0);
                ctx.R14 = 0x205C0C1u;
                LibRecomp.ARM9.Recomp.LookupFunc(__blx_target_108).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C0C0u)) { return; }
            __resume_205C0C0:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C0C0u, 3, true));
                // Calls FUN_020586F0 with 0x90, which equals the 0x90 + R6 of the 0x205C028 path
                // when R6 is 0.
                ctx.R0 = 0x90u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x20586F0u, true));
                ctx.R14 = 0x205C0C7u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C0C6u);
                Funcs.FUN_020586F0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C0C6u)) { return; }
            __resume_205C0C6:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C0C0u, 4, true));
                // Calls FUN_0206A638(base, 0). R4 is still the base here because this path never
                // reaches 0x205C088.
                uint __b_110 = ctx.R4;
                uint __b_110_r = 0x0u;
                uint __adds_110 = __b_110 + __b_110_r;
                ctx.C = __adds_110 < __b_110;
                ctx.V = (int)((__b_110 ^ __adds_110) & (__b_110_r ^ __adds_110)) < 0;
                ctx.R0 = __adds_110;
                uint mov_arg_111 = 0x0u;
                ctx.N = (int)mov_arg_111 < 0;
                ctx.Z = mov_arg_111 == 0;
                ctx.R1 = mov_arg_111;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x206A638u, true));
                ctx.R14 = 0x205C0CFu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C0CEu);
                Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C0CEu)) { return; }
            __resume_205C0CE:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C0C0u, 3, true));
                // The same byte test at 0x219C078, read through R5. If the byte is nonzero,
                // FUN_0205C6E0 receives R7 = 0.
                ctx.R0 = Memory.Read8(ctx.R5);
                uint __cmp_114 = ctx.R0;
                uint __cmp_114_r = 0x0u;
                uint __subs_114 = __cmp_114 - __cmp_114_r;
                ctx.N = (int)__subs_114 < 0;
                ctx.Z = __subs_114 == 0;
                ctx.C = __cmp_114 >= __cmp_114_r;
                ctx.V = (int)((__cmp_114 ^ __cmp_114_r) & (__cmp_114 ^ __subs_114)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C0DAu, true));
                    goto __resume_205C0DA;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x205C0C0u, 3, true));
                uint __b_116 = ctx.R7;
                uint __b_116_r = 0x0u;
                uint __adds_116 = __b_116 + __b_116_r;
                ctx.N = (int)__adds_116 < 0;
                ctx.Z = __adds_116 == 0;
                ctx.C = __adds_116 < __b_116;
                ctx.V = (int)((__b_116 ^ __adds_116) & (__b_116_r ^ __adds_116)) < 0;
                ctx.R0 = __adds_116;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x205C6E0u, true));
                ctx.R14 = 0x205C0DBu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C0DAu);
                Funcs.FUN_0205C6E0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C0DAu)) { return; }
            // Final epilogue, reached by falling through or by goto. While the popped address is
            // 0x205C0DA itself, another frame is popped and tested; that is why 0x205C0DA is
            // handled by the loop condition and not by the switch.
            __resume_205C0DA:;
                uint __lr_121;
                do {
                    Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x205C0C0u, 1, true);
                    uint r13_121 = ctx.R13;
                    uint __addr_121 = r13_121;
                    ctx.R3 = Memory.Read32(__addr_121);
                    ctx.R4 = Memory.Read32(__addr_121 + 0x4u);
                    ctx.R5 = Memory.Read32(__addr_121 + 0x8u);
                    ctx.R6 = Memory.Read32(__addr_121 + 0xCu);
                    ctx.R7 = Memory.Read32(__addr_121 + 0x10u);
                    __lr_121 = Memory.Read32(__addr_121 + 0x14u);
                    Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(__addr_121, 6, false);
                    ctx.R13 = r13_121 + 0x18u;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(__lr_121, (__lr_121 & 1u) != 0);
                    if ((__lr_121 & ~1u) == mode) {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (__lr_121 & 0x1u) << 5, 0xFF);
                        return;
                    }
                    switch(__lr_121 & ~1u){
                        case 0x205BFD2u: goto __resume_205BFD2;
                        case 0x205C022u: goto __resume_205C022;
                        case 0x205C028u: goto __resume_205C028;
                        case 0x205C084u: goto __resume_205C084;
                        case 0x205C086u: goto __resume_205C086;
                        case 0x205C088u: goto __resume_205C088;
                        case 0x205C0A2u: goto __resume_205C0A2;
                        case 0x205C0C0u: goto __resume_205C0C0;
                    }
                } while ((__lr_121 & ~1u) == 0x205C0DAu);
                // The same range check as the first epilogue: an unmatched address inside this
                // function's code and literal words raises JumpError, reporting 0x205C0DA as the
                // failing point.
                if ((__lr_121 & ~1u) >= 0x205BFBEu && (__lr_121 & ~1u) <= 0x205C0EBu) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205BFBC", 0x205C0DAu, __lr_121); }
                uint __saveR14_122 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __lr_121);
                // After IndirectJump runs the target, TailJump receives the R14 saved just before
                // it and the caller address in mode. The Thumb bit is then set from the popped
                // address, and the function ends.
                LibRecomp.ARM9.Recomp.TailJump(ctx, __saveR14_122, mode);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (__lr_121 & 0x1u) << 5, 0xFF);
            }
        }
    }
}
