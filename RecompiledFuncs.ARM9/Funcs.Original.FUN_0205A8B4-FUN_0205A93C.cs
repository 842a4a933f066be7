/*
 * Four routines run on a shared emulated CPU context. Each reads its arguments from ctx registers,
 * adds emulated cycles to Scheduler.Cycles, reads and writes emulated memory, and sets N, Z, C and
 * V as its ARM instructions would. FUN_0205A8B4 walks an array of elements and calls a function
 * found through each one, with a call before and after the walk. FUN_0205A8DC wraps one call on
 * the argument plus 12. FUN_0205A8EC packs object fields into a 6-byte record, and FUN_0205A93C
 * unpacks such a record back into an object. Labels named PR_ are resume points, and each exit
 * compares its target with the link value captured on entry.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R3–R7 and the link, then calls FUN_02026E04. The word at the returned R0 is used
        /// as a stride and the next word as a count. It calls one function per element, starting at
        /// the original R0, then passes that R0 to FUN_02026CE8. Example: base B, stride 16 and
        /// count 3 give calls through B, B+16 and B+32.
        /// </summary>
        public static void FUN_0205A8B4(RecompContext ctx) {
            Recomp.NoteEntry(33925300u);
            // Caller's return address with the Thumb bit cleared; exits compare their target
            // against it.
            uint _rl = (ctx.R14 & ~1u);
            // A pending resume jumps straight to the matching site's label, with the registers
            // already in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33925308u)) goto PR_33925308;
                if (Recomp.TakePendingResume(33925316u)) goto PR_33925316;
                if (Recomp.TakePendingResume(33925324u)) goto PR_33925324;
                if (Recomp.TakePendingResume(33925328u)) goto PR_33925328;
                if (Recomp.TakePendingResume(33925338u)) goto PR_33925338;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33925280u, 4, true);
            Recomp.NoteBlock(ctx, 33925300u);
            // When the cycle count reaches the next scheduled event, events are handled before the
            // block's instructions run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33925300u);
            uint i42 = (ctx.R13);
            // Pushes six words, lowest address first; R13 is lowered only after the stores.
            uint i43 = ((uint)(i42 - 24u));
            Memory.Write32(i43, ctx.R3);
            Memory.Write32((uint)(i43 + 4u), ctx.R4);
            Memory.Write32((uint)(i43 + 8u), ctx.R5);
            Memory.Write32((uint)(i43 + 12u), ctx.R6);
            Memory.Write32((uint)(i43 + 16u), ctx.R7);
            Memory.Write32((uint)(i43 + 20u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(i43, 6, true);
            ctx.R13 = (uint)(i42 - 24u);
            uint i46 = (ctx.R0);
            uint i47 = ((uint)(0u));
            uint i48 = ((uint)(i46 + i47));
            // Adding zero copies R0 with flags: C and V always end clear, since the sum equals the
            // operand.
            ctx.N = (int)i48 < 0;
            ctx.Z = i48 == 0u;
            ctx.C = i48 < i46;
            ctx.V = (int)((i46 ^ i48) & (i47 ^ i48)) < 0;
            ctx.R7 = (uint)(i48);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            // The link is the resume address plus one, marking a Thumb return; PushActiveCall
            // records the site for unwinding.
            ctx.R14 = 33925309u;
            Recomp.PushActiveCall(33925308u);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            // During an unwind that is not resuming here, the function returns at once, skipping
            // the rest of the body.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925308u)) return;
            PR_33925308:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925280u, 2, true) + CPUTiming.FetchCycles(33925312u, 2, true);
            ctx.R4 = ctx.R7;
            // R0 now holds the callee's result, which supplies the stride (R6) and count (R5);
            // iteration starts at the saved argument in R4, not at this result.
            ctx.R6 = Loads.Word((ctx.R0));
            ctx.R5 = Loads.Word((uint)(ctx.R0 + 4u));
            Scheduler.Cycles += CPUTiming.JumpCycles(33925328u, true);
            // Enters the loop at its test, so a count of zero makes no element calls.
            goto PR_33925328;
            PR_33925316:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925312u, 4, true);
            Recomp.NoteBlock(ctx, 33925316u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33925316u);
            uint i51 = (ctx.R4);
            uint i52 = ((uint)(0u));
            uint i53 = ((uint)(i51 + i52));
            ctx.N = (int)i53 < 0;
            ctx.Z = i53 == 0u;
            ctx.C = i53 < i51;
            ctx.V = (int)((i51 ^ i53) & (i52 ^ i53)) < 0;
            ctx.R0 = (uint)(i53);
            // Double load: the element's first word is a pointer, and the first word it points to
            // is the function called with the element in R0.
            ctx.R1 = Loads.Word((ctx.R0));
            ctx.R1 = Loads.Word((ctx.R1));
            uint i55 = (ctx.R1);
            ctx.R14 = 33925325u;
            Scheduler.Cycles += CPUTiming.JumpCycles(i55, (i55 & 1u) != 0);
            ctx.R14 = 33925325u;
            Recomp.LookupFunc(i55)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925324u)) return;
            PR_33925324:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925312u, 2, true);
            // Moves to the next element by the stride and counts one element as done.
            ctx.R4 = (uint)(ctx.R4 + ctx.R6);
            ctx.R5 = (uint)(ctx.R5 - 1u);
            PR_33925328:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925312u, 2, true);
            uint i57 = ((uint)(ctx.R5));
            ctx.Z = i57 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33925316u, true);
                goto PR_33925316;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33925312u, 3, true);
            uint i59 = ((uint)(ctx.R7));
            uint i60 = ((uint)(0u));
            uint i61 = ((uint)(i59 + i60));
            ctx.N = (int)i61 < 0;
            ctx.Z = i61 == 0u;
            ctx.C = i61 < i59;
            ctx.V = (int)((i59 ^ i61) & (i60 ^ i61)) < 0;
            // After the loop, the original argument goes to FUN_02026CE8.
            ctx.R0 = (uint)(i61);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 33925339u;
            Recomp.PushActiveCall(33925338u);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925338u)) return;
            PR_33925338:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33925312u, 1, true);
            uint i62 = (ctx.R13);
            uint i63 = ((uint)(i62));
            ctx.R3 = Memory.Read32(i63);
            ctx.R4 = Memory.Read32((uint)(i63 + 4u));
            ctx.R5 = Memory.Read32((uint)(i63 + 8u));
            ctx.R6 = Memory.Read32((uint)(i63 + 12u));
            ctx.R7 = Memory.Read32((uint)(i63 + 16u));
            // The sixth popped word is the return target, held in i64 rather than in a register.
            uint i64 = Memory.Read32((uint)(i63 + 20u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(i63, 6, false);
            ctx.R13 = (uint)(i62 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(i64, (i64 & 1u) != 0);
            // A target other than the entry link is sent to a resume label if one matches, throws
            // if it lies elsewhere in this function, and otherwise goes through IndirectJump.
            if ((i64 & ~1u) != _rl) {
                switch (i64 & ~1u) {
                case 33925316: goto PR_33925316;
                case 33925324: goto PR_33925324;
                case 33925328: goto PR_33925328;
                }
                // Unsigned range test: addresses below the bound wrap to large values, so one
                // compare checks both ends. E.g. 33925310 gives 8 < 38 and throws; 33925290 wraps
                // and does not.
                if ((i64 & ~1u) - 33925302u < 38u) throw Recomp.JumpError("FUN_0205A8B4", 33925338u, i64);
                uint _ret = ctx.R14;
                Recomp.IndirectJump(ctx, i64);
                Recomp.TailJump(ctx, _ret, _rl);
            }
            // Bit 5 of CPSR is the Thumb state bit, and it is taken from bit 0 of the return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (i64 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Calls FUN_0202FA5C with R0 + 12 and returns the original R0. There is one call site, so
        /// a resume there skips the push and call that already ran.
        /// </summary>
        public static void FUN_0205A8DC(RecompContext ctx) {
            Recomp.NoteEntry(33925340u);
            uint _rl = (ctx.R14 & ~1u);
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33925350u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33925312u, 2, true) + CPUTiming.FetchCycles(33925344u, 3, true);
                Recomp.NoteBlock(ctx, 33925340u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33925340u);
                uint i74 = (ctx.R13);
                uint i75 = ((uint)(i74 - 8u));
                Memory.Write32(i75, ctx.R4);
                Memory.Write32((uint)(i75 + 4u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(i75, 2, true);
                ctx.R13 = (uint)(i74 - 8u);
                // R4 keeps the argument across the call; e.g. 0x1000 passes 0x100C to the callee.
                uint i79 = ((uint)(ctx.R0));
                ctx.R4 = ctx.R0;
                uint i82 = ((uint)(i79));
                uint i80 = ((uint)(12u));
                uint i83 = ((uint)(i82 + i80));
                ctx.N = (int)i83 < 0;
                ctx.Z = i83 == 0u;
                ctx.C = i83 < i82;
                ctx.V = (int)((i82 ^ i83) & (i80 ^ i83)) < 0;
                ctx.R0 = (uint)(i83);
                Scheduler.Cycles += CPUTiming.JumpCycles(33749596u, true);
                ctx.R14 = 33925351u;
                Recomp.PushActiveCall(33925350u);
                FUN_0202FA5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33925350u)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33925344u, 2, true);
            uint i85 = ((uint)(ctx.R4));
            uint i86 = ((uint)(0u));
            uint i87 = ((uint)(i85 + i86));
            ctx.N = (int)i87 < 0;
            ctx.Z = i87 == 0u;
            ctx.C = i87 < i85;
            ctx.V = (int)((i85 ^ i87) & (i86 ^ i87)) < 0;
            // Restores the original argument into R0 before R4 is popped.
            ctx.R0 = (uint)(i87);
            uint i88 = (ctx.R13);
            uint i89 = ((uint)(i88));
            ctx.R4 = Memory.Read32(i89);
            uint i90 = Memory.Read32((uint)(i89 + 4u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(i89, 2, false);
            ctx.R13 = (uint)(i88 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(i90, (i90 & 1u) != 0);
            if ((i90 & ~1u) != _rl) {
                // Rejects targets inside this function's span, using the same wrap-around range
                // test.
                if ((i90 & ~1u) - 33925342u < 12u) throw Recomp.JumpError("FUN_0205A8DC", 33925352u, i90);
                uint _ret = ctx.R14;
                Recomp.IndirectJump(ctx, i90);
                Recomp.TailJump(ctx, _ret, _rl);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (i90 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Copies fields of the object in R0 into a record at R1: halfwords at 964 and 966, the
        /// word at 972 divided by 64, and flags from a 2-bit field at 24. It then jumps to the
        /// literal address in R3 with R0 = record, R1 = object + 976 and R2 = 6, instead of
        /// returning.
        /// </summary>
        public static void FUN_0205A8EC(RecompContext ctx) {
            Recomp.NoteEntry(33925356u);
            uint _rl = (ctx.R14 & ~1u);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33925402u)) goto PR_33925402;
                if (Recomp.TakePendingResume(33925410u)) goto PR_33925410;
                if (Recomp.TakePendingResume(33925416u)) goto PR_33925416;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33925344u, 10, true) + CPUTiming.FetchCycles(33925376u, 10, true);
            Recomp.NoteBlock(ctx, 33925356u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33925356u);
            // 241 << 2 gives offset 964; 966 and 972 are derived from it.
            ctx.R3 = 241u;
            ctx.R2 = (uint)(ctx.R0);
            ctx.R3 = (uint)(ctx.R3 << 2);
            ctx.R0 = (uint)(Loads.Halfword(ctx.R2 + ctx.R3));
            Memory.Write16((uint)(ctx.R1), (ushort)ctx.R0);
            ctx.R0 = (uint)(ctx.R3 + 2u);
            ctx.R0 = (uint)(Loads.Halfword(ctx.R2 + ctx.R0));
            ctx.R3 = (uint)(ctx.R3 + 8u);
            Memory.Write16((uint)(ctx.R1 + 2u), (ushort)ctx.R0);
            ctx.R3 = (uint)(Loads.Word(ctx.R2 + ctx.R3));
            // Signed division by 64 rounding toward zero: the shift pair yields a bias of 63 for a
            // negative word and 0 otherwise. E.g. -65 + 63 = -2, which shifts to -1, where a plain
            // shift gives -2.
            ctx.R0 = (uint)((int)ctx.R3 >> 5);
            ctx.R0 = (uint)(ctx.R0 >> 26);
            ctx.R0 = (uint)(ctx.R3 + ctx.R0);
            ctx.R0 = (uint)((int)ctx.R0 >> 6);
            Memory.Write16((uint)(ctx.R1 + 4u), (ushort)ctx.R0);
            ctx.R0 = (uint)(24u);
            // Shifting left 29 and then arithmetically right 30 extracts bits 1–2 as a signed
            // value: 00→0, 01→1, 10→-2, 11→-1.
            ctx.R0 = (uint)(Loads.SignedHalfword(ctx.R2 + ctx.R0));
            ctx.R0 = ((uint)(ctx.R0 << 29));
            uint i95 = ((uint)((int)ctx.R0 >> 30));
            ctx.N = (int)i95 < 0;
            ctx.R0 = (uint)(i95);
            // A negative field (-1 or -2) sets bit 15 of the record's third halfword.
            if (!ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33925402u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33925376u, 3, true);
                ctx.R3 = (uint)(Loads.Halfword(ctx.R1 + 4u));
                ctx.R0 = 2u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33925410u, true);
                goto PR_33925410;
            }
            PR_33925402:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925376u, 2, true);
            uint i97 = ((uint)(ctx.R0));
            uint i98 = ((uint)(0u));
            uint i99 = ((uint)(i97 - i98));
            ctx.N = (int)i99 < 0;
            ctx.Z = i99 == 0u;
            ctx.V = (int)((i97 ^ i98) & (i97 ^ i99)) < 0;
            // Signed less-or-equal zero: field 0 leaves the halfword as stored, while 1 falls
            // through to set bit 14.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33925416u, true);
                goto PR_33925416;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33925376u, 1, true) + CPUTiming.FetchCycles(33925408u, 1, true);
            ctx.R3 = (uint)(Loads.Halfword(ctx.R1 + 4u));
            ctx.R0 = 1u;
            PR_33925410:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925408u, 3, true);
            // Places the flag at bit 14 (1) or bit 15 (2) and merges it with the stored quotient
            // bits.
            ctx.R0 = (uint)(ctx.R0 << 14);
            ctx.R0 = (uint)(ctx.R0 | ctx.R3);
            Memory.Write16((uint)(ctx.R1 + 4u), (ushort)ctx.R0);
            PR_33925416:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925408u, 7, true);
            ctx.R0 = (uint)(ctx.R1);
            ctx.R1 = 61u;
            // 61 << 4 = 976, the offset of the object's own 6-byte record.
            ctx.R1 = (uint)(ctx.R1 << 4);
            uint i100 = ((uint)(ctx.R2));
            uint i101 = ((uint)(ctx.R1));
            uint i102 = ((uint)(i100 + i101));
            ctx.C = i102 < i100;
            ctx.V = (int)((i100 ^ i102) & (i101 ^ i102)) < 0;
            ctx.R1 = (uint)(i102);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33925432u);
            // The jump target is a literal word, charged as a word read.
            ctx.R3 = 33528416u;
            uint i103 = 6u;
            ctx.N = (int)i103 < 0;
            ctx.Z = i103 == 0u;
            ctx.R2 = (uint)(i103);
            uint i105 = (ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(i105, (i105 & 1u) != 0);
            if ((i105 & ~1u) != _rl) {
                uint i106 = (i105 & ~1u);
                switch (i106) {
                case 33925402: goto PR_33925402;
                case 33925410: goto PR_33925410;
                case 33925416: goto PR_33925416;
                }
                // Any target inside this function other than the three resume labels throws
                // JumpError.
                if ((i105 & ~1u) - 33925358u < 78u) throw Recomp.JumpError("FUN_0205A8EC", 33925428u, i105);
                uint _ret = ctx.R14;
                Recomp.IndirectJump(ctx, i105);
                Recomp.TailJump(ctx, _ret, _rl);
            }
            // The target equals the caller's link here, so the Thumb bit comes from R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Copies a record into the object in R0, falling back to the record at object + 976 when
        /// R1 is null or its third halfword is zero. The low 12 bits of that halfword, times 64, go
        /// to 972. Bits 15 and 14 set the field at offset 24, and bit 0 there is then set.
        /// </summary>
        public static void FUN_0205A93C(RecompContext ctx) {
            Recomp.NoteEntry(33925436u);
            uint _rl = (ctx.R14 & ~1u);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33925448u)) goto PR_33925448;
                if (Recomp.TakePendingResume(33925454u)) goto PR_33925454;
                if (Recomp.TakePendingResume(33925500u)) goto PR_33925500;
                if (Recomp.TakePendingResume(33925506u)) goto PR_33925506;
                if (Recomp.TakePendingResume(33925524u)) goto PR_33925524;
                if (Recomp.TakePendingResume(33925534u)) goto PR_33925534;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33925408u, 2, true) + CPUTiming.FetchCycles(33925440u, 1, true);
            Recomp.NoteBlock(ctx, 33925436u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33925436u);
            uint i124 = (ctx.R13);
            uint i125 = ((uint)(i124 - 8u));
            Memory.Write32(i125, ctx.R4);
            Memory.Write32((uint)(i125 + 4u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(i125, 2, true);
            ctx.R13 = (uint)(i124 - 8u);
            uint i128 = ((uint)(ctx.R1));
            ctx.Z = i128 == 0u;
            // A null record and a record whose third halfword is zero both use the default record.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33925448u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33925440u, 3, true);
                ctx.R2 = (uint)(Loads.Halfword(ctx.R1 + 4u));
                uint i129 = ((uint)(ctx.R2));
                ctx.Z = i129 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33925454u, true);
                    goto PR_33925454;
                }
            }
            PR_33925448:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925440u, 3, true);
            ctx.R1 = 61u;
            ctx.R1 = (uint)(ctx.R1 << 4);
            ctx.R1 = (uint)(ctx.R0 + ctx.R1);
            PR_33925454:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925440u, 9, true) + CPUTiming.FetchCycles(33925472u, 9, true);
            // The first two halfwords go back to offsets 964 and 966 unchanged.
            ctx.R2 = (uint)(Loads.Halfword(ctx.R1));
            ctx.R3 = 241u;
            ctx.R3 = (uint)(ctx.R3 << 2);
            Memory.Write16((uint)(ctx.R0 + ctx.R3), (ushort)ctx.R2);
            ctx.R4 = (uint)(Loads.Halfword(ctx.R1 + 2u));
            ctx.R2 = (uint)(ctx.R3 + 2u);
            ctx.R3 = (uint)(ctx.R3 + 8u);
            Memory.Write16((uint)(ctx.R0 + ctx.R2), (ushort)ctx.R4);
            ctx.R2 = (uint)(Loads.Halfword(ctx.R1 + 4u));
            // Shifting left 20 and logically right 14 keeps 12 bits times 64; e.g. 0x4123 gives
            // 0x123 * 64 = 18624.
            ctx.R2 = (uint)(ctx.R2 << 20);
            ctx.R2 = (uint)(ctx.R2 >> 14);
            Memory.Write32((uint)(ctx.R0 + ctx.R3), ctx.R2);
            ctx.R4 = (uint)(Loads.Halfword(ctx.R1 + 4u));
            ctx.R2 = 2u;
            ctx.R2 = (uint)(ctx.R2 << 14);
            uint i135 = ((uint)(ctx.R4));
            uint i136 = ((uint)(0u));
            uint i137 = ((uint)(i135 + i136));
            ctx.V = (int)((i135 ^ i137) & (i136 ^ i137)) < 0;
            ctx.R3 = (uint)(i137);
            // Tests bit 15; when set, bits 1–2 at offset 24 become 11, which FUN_0205A8EC reads
            // back as -1, so -2 does not round-trip.
            uint i138 = ((uint)(ctx.R3 & ctx.R2));
            ctx.Z = i138 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33925506u, true);
                goto PR_33925506;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33925472u, 5, true);
            ctx.R2 = (uint)(24u);
            ctx.R3 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R2));
            ctx.R2 = 6u;
            // Clears bits 1–2 and keeps the others before the new value is ORed in.
            ctx.R3 = (uint)(ctx.R3 & ~ctx.R2);
            ctx.R2 = 6u;
            PR_33925500:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925472u, 2, true) + CPUTiming.FetchCycles(33925504u, 1, true);
            // This label starts its own block, so it may handle due events before the store.
            Recomp.NoteBlock(ctx, 33925500u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33925500u);
            ctx.R2 = (uint)(ctx.R2 | ctx.R3);
            Memory.Write16((uint)(ctx.R0 + 24u), (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33925534u, true);
            goto PR_33925534;
            PR_33925506:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925504u, 3, true);
            // 0x8000 >> 1 tests bit 14, which is checked only when bit 15 is clear, so bit 15 wins
            // if both are set.
            ctx.R2 = ctx.R2 >> 1;
            uint i139 = ((uint)(ctx.R2 & ctx.R4));
            ctx.Z = i139 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33925524u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33925504u, 6, true);
                ctx.R2 = (uint)(24u);
                ctx.R3 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R2));
                ctx.R2 = 6u;
                ctx.R3 = (uint)(ctx.R3 & ~ctx.R2);
                // Bit 14 gives field value 01.
                ctx.R2 = 2u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33925500u, true);
                goto PR_33925500;
            }
            PR_33925524:
            Scheduler.Cycles += CPUTiming.FetchCycles(33925504u, 5, true);
            ctx.R2 = (uint)(24u);
            ctx.R3 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R2));
            ctx.R2 = 6u;
            ctx.R3 = (uint)(ctx.R3 & ~ctx.R2);
            Memory.Write16((uint)(ctx.R0 + 24u), (ushort)ctx.R3);
            PR_33925534:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33925504u, 1, true) + CPUTiming.FetchCycles(33925536u, 12, true);
            // R1 still points at the chosen record; the scaled value is recomputed and stored at
            // 972 again.
            ctx.R1 = (uint)(Loads.Halfword(ctx.R1 + 4u));
            ctx.R1 = ((uint)(ctx.R1 << 20));
            ctx.R2 = (uint)(ctx.R1 >> 14);
            ctx.R1 = 243u;
            uint i146 = ((uint)(ctx.R1 << 2));
            // Carry gets the last bit shifted out by LSL 2, which is bit 30 of the old R1.
            ctx.C = (ctx.R1 & 0x40000000u) != 0;
            ctx.R1 = (uint)(i146);
            Memory.Write32((uint)(ctx.R0 + ctx.R1), ctx.R2);
            // Every path reaches this step, which sets bit 0 at offset 24 and keeps the field just
            // written.
            ctx.R2 = (uint)(Loads.Halfword(ctx.R0 + 24u));
            ctx.R1 = 1u;
            ctx.R2 = (uint)(ctx.R2 & ~ctx.R1);
            ctx.R1 = 1u;
            uint i148 = ((uint)(ctx.R1 | ctx.R2));
            ctx.N = (int)i148 < 0;
            ctx.Z = i148 == 0u;
            ctx.R1 = (uint)(i148);
            Memory.Write16((uint)(ctx.R0 + 24u), (ushort)ctx.R1);
            uint i149 = (ctx.R13);
            uint i150 = ((uint)(i149));
            ctx.R4 = Memory.Read32(i150);
            uint i151 = Memory.Read32((uint)(i150 + 4u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(i150, 2, false);
            ctx.R13 = (uint)(i149 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(i151, (i151 & 1u) != 0);
            // Resume labels are matched in two switches; other in-span targets throw, and outside
            // ones go through IndirectJump and TailJump.
            if ((i151 & ~1u) != _rl) {
                uint i152 = (i151 & ~1u);
                switch (i152) {
                case 33925448: goto PR_33925448;
                case 33925454: goto PR_33925454;
                case 33925500: goto PR_33925500;
                }
                uint i153 = (i151 & ~1u);
                switch (i153) {
                case 33925506: goto PR_33925506;
                case 33925524: goto PR_33925524;
                case 33925534: goto PR_33925534;
                }
                if ((i151 & ~1u) - 33925438u < 122u) throw Recomp.JumpError("FUN_0205A93C", 33925558u, i151);
                uint _ret = ctx.R14;
                Recomp.IndirectJump(ctx, i151);
                Recomp.TailJump(ctx, _ret, _rl);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
