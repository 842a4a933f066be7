/*
 * Fills an array of four 56-byte records at the address passed in R0 using values produced by
 * helper calls that share one stack object, set up over the address passed in R1. FUN_01FF98E8 is
 * first called on the 0xE0-byte array. FUN_020C98B0 and FUN_020C98BC then initialize the stack
 * object at SP+16 with R1's address and a length of 0x290. Each loop pass calls FUN_020C98F0 for
 * the record, then calls FUN_020C9A54 repeatedly with a count in R1, masking or storing each
 * result into fields of that record. Cycles are charged per block, and every call site and branch
 * target has a label so an unwound call can resume mid-function.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the record array base in R0 and the source address in R1. Returns by popping the
        /// saved LR and dispatching on it in the epilogue, not through a C# return.
        /// </summary>
        public static void FUN_020B485C(RecompContext ctx) {
            NoteEntry(0x020B485C);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped LR against it to tell a normal return from any other jump.
            uint return_mask = ctx.R14 & 0xFFFFFFFE;
            // Each check consumes a pending resume only when it names that address, then jumps to
            // the label after the matching call or branch. This skips the prologue and loop setup,
            // whose effects are already in ctx and memory.
            if (HasPendingResume && TakePendingResume(0x020B486E)) goto ret_020B486E;
            if (HasPendingResume && TakePendingResume(0x020B4874)) goto ret_020B4874;
            if (HasPendingResume && TakePendingResume(0x020B4880)) goto ret_020B4880;
            if (HasPendingResume && TakePendingResume(0x020B4892)) goto ret_020B4892;
            if (HasPendingResume && TakePendingResume(0x020B48A4)) goto ret_020B48A4;
            if (HasPendingResume && TakePendingResume(0x020B48AC)) goto ret_020B48AC;
            if (HasPendingResume && TakePendingResume(0x020B48C6)) goto ret_020B48C6;
            if (HasPendingResume && TakePendingResume(0x020B48E0)) goto ret_020B48E0;
            if (HasPendingResume && TakePendingResume(0x020B48FA)) goto ret_020B48FA;
            if (HasPendingResume && TakePendingResume(0x020B4914)) goto ret_020B4914;
            if (HasPendingResume && TakePendingResume(0x020B4922)) goto ret_020B4922;
            if (HasPendingResume && TakePendingResume(0x020B4930)) goto ret_020B4930;
            if (HasPendingResume && TakePendingResume(0x020B493E)) goto ret_020B493E;
            if (HasPendingResume && TakePendingResume(0x020B494C)) goto ret_020B494C;
            if (HasPendingResume && TakePendingResume(0x020B4954)) goto ret_020B4954;
            if (HasPendingResume && TakePendingResume(0x020B495E)) goto ret_020B495E;
            if (HasPendingResume && TakePendingResume(0x020B4968)) goto ret_020B4968;
            if (HasPendingResume && TakePendingResume(0x020B4972)) goto ret_020B4972;
            if (HasPendingResume && TakePendingResume(0x020B4980)) goto ret_020B4980;
            if (HasPendingResume && TakePendingResume(0x020B4994)) goto ret_020B4994;
            // Charges the fetch cost of the entry block. Events are handled here and again at the
            // loop head once Cycles reaches NextEvent.
            Cycles += CPUTiming.FetchCycles(0x020B4840, 0x2, true) + CPUTiming.FetchCycles(0x020B4860, 0x7, true);
            NoteBlock(ctx, 0x020B485C);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x020B485C); }

            {
                // Pushes R4-R7 and LR as five words below SP, R4 at the lowest address. The
                // epilogue reads them back in the same order from the same offsets.
                uint rd = ctx.R13;
                uint ea = rd - 20;
                Write32(ea, ctx.R4);
                Write32(ea + 4, ctx.R5);
                Write32(ea + 8, ctx.R6);
                Write32(ea + 12, ctx.R7);
                Write32(ea + 16, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(ea, 0x5, true);
                ctx.R13 = rd - 20;
            }

            // Reserves 28 bytes of locals. SP+0 to SP+15 hold four field masks, and SP+16 to SP+27
            // is the object passed as the first argument to every helper call below.
            ctx.R13 -= 28;
            // Keeps the second argument in R4, because R1 is overwritten with 0 for the first
            // call.
            ctx.R4 = ctx.R1;
            ctx.R1 = 0x0;
            ctx.R2 = 0xE0;

            {
                // R5 = R0 + 0 is a flag-setting move that keeps the array base in a callee-saved
                // register for the whole loop.
                uint rn = ctx.R0;
                uint op = 0x0;
                uint rd = rn + op;
                ctx.C = rd < rn;
                ctx.V = ((rn ^ rd) & (op ^ rd)) >> 31 != 0x0;
                ctx.R5 = rd;
            }

            {
                // R7 is the record index, starting at 0.
                uint rd = 0x0;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R7 = rd;
            }

            Cycles += 2;
            // The return address carries bit 0 set to mark a Thumb return. The label that follows
            // the call uses the same address without that bit.
            ctx.R14 = 0x020B486F;
            // FUN_01FF98E8 receives the array base, 0 and 0xE0. Since 0xE0 = 224 = 4 records × 56
            // bytes, the count covers exactly the records the loop fills.
            PushActiveCall(0x020B486E); Funcs.FUN_01FF98E8(ctx); PopActiveCall();
            // While unwinding, this frame returns at once unless it is the resume target. If it
            // is, execution falls through to the label and continues.
            if (IsUnwinding && !TryResumeAt(0x020B486E)) { return; }
            ret_020B486E:
            Cycles += CPUTiming.FetchCycles(0x020B4860, 0x3, true);
            // The object at SP+16 is set up first. Both following calls receive its address in R0.
            ctx.R0 = ctx.R13 + 16;
            Cycles += CPUTiming.JumpCycles(0x020C98B0, true);
            ctx.R14 = 0x020B4875;
            PushActiveCall(0x020B4874); Funcs.FUN_020C98B0(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4874)) { return; }
            ret_020B4874:
            Cycles += CPUTiming.FetchCycles(0x020B4860, 0x6, true);
            // R2 becomes 0x29 << 4 = 0x290 (656) in the block below, and R1 gets the saved second
            // argument. C takes bit 28 of 0x29, which is 0.
            ctx.R2 = 0x29;
            ctx.R0 = ctx.R13 + 16;

            {
                uint rn = ctx.R4;
                uint op = 0x0;
                uint rd = rn + op;
                ctx.V = ((rn ^ rd) & (op ^ rd)) >> 31 != 0x0;
                ctx.R1 = rd;
            }

            {
                uint rd = ctx.R2 << 4;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = (ctx.R2 & 0x10000000) != 0;
                ctx.R2 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C98BC, true);
            ctx.R14 = 0x020B4881;
            PushActiveCall(0x020B4880); Funcs.FUN_020C98BC(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4880)) { return; }
            ret_020B4880:
            Cycles += CPUTiming.FetchCycles(0x020B4880, 0x9, true);
            // Stores four masks used by the loop to clear a field before merging a new value: 1 at
            // SP+12, 0x1E at SP+8, 0x60 at SP+4 and 0x3FF at SP+0.
            ctx.R0 = 0x1;
            Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = 0x1E;
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 0x60;
            Write32(ctx.R13 + 4, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x020B4998);
            ctx.R0 = 0xFFFFFC00;
            // 0xFFFFFC00 >> 22 = 0x3FF, the low ten bits.
            ctx.R0 = (uint)((uint)(ctx.R0) >> 22);
            Write32(ctx.R13 + 0, ctx.R0);
            // Loop head, reached on every pass, so pending events can run once per record.
            ret_020B4892:
            Cycles += CPUTiming.FetchCycles(0x020B4880, 0x7, true) + CPUTiming.FetchCycles(0x020B48A0, 0x2, true);
            NoteBlock(ctx, 0x020B4892);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x020B4892); }
            ctx.R0 = 0x38;
            // R6 = index × 0x38. For index 3 this gives 168 = 0xA8, so R4 = base + 0xA8. R6 is
            // kept so the halfword at record offset 0 can be addressed as R5 + R6.
            ctx.R6 = ctx.R7;
            ctx.R6 = ctx.R0 * ctx.R6;
            ctx.R4 = ctx.R5 + ctx.R6;
            ctx.R0 = ctx.R13 + 16;
            ctx.R1 = 0x50;

            {
                // R2 = record + 4 becomes the third argument to FUN_020C98F0, after the stack
                // object and 0x50.
                uint rn = ctx.R4;
                uint op = 0x4;
                uint rd = rn + op;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = ((rn ^ rd) & (op ^ rd)) >> 31 != 0x0;
                ctx.R2 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C98F0, true);
            ctx.R14 = 0x020B48A5;
            PushActiveCall(0x020B48A4); Funcs.FUN_020C98F0(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B48A4)) { return; }
            ret_020B48A4:
            Cycles += CPUTiming.FetchCycles(0x020B48A0, 0x4, true);
            ctx.R0 = ctx.R13 + 16;

            {
                // Each FUN_020C98F0 and FUN_020C9A54 call gets the stack object in R0 and a count
                // in R1. The result comes back in R0.
                uint rd = 0x1;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B48AD;
            PushActiveCall(0x020B48AC); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B48AC)) { return; }
            ret_020B48AC:
            Cycles += CPUTiming.FetchCycles(0x020B48A0, 0xA, true) + CPUTiming.FetchCycles(0x020B48C0, 0x3, true);
            // Replaces bit 0 of the halfword at record offset 0 with bit 0 of the result: old &
            // ~1, then OR (result & 1). For example, old 0x0006 with result 3 gives 0x0007.
            ctx.R1 = Halfword(ctx.R5 + ctx.R6);
            ctx.R2 = Word(ctx.R13 + 12);
            ctx.R0 = (uint)((uint)(ctx.R0) << 16);
            ctx.R1 = ctx.R1 &~ ctx.R2;

            {
                // R2 = (R0 << 16) >> 16, the low 16 bits of the result.
                uint _v = (uint)ctx.R0;
                ctx.C = (_v & 0x8000) != 0;
                ctx.R2 = _v >> 16;
            }

            ctx.R0 = 0x1;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
            ctx.R0 = ctx.R13 + 16;

            {
                uint rd = 0x4;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B48C7;
            PushActiveCall(0x020B48C6); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B48C6)) { return; }
            ret_020B48C6:
            Cycles += CPUTiming.FetchCycles(0x020B48C0, 0xD, true);
            // The shifts move result bits 0-3 into bits 1-4. For example, 0xB becomes (0xB << 28)
            // >> 27 = 0x16, merged after clearing with the 0x1E mask.
            ctx.R0 = (uint)((uint)(ctx.R0) << 16);
            ctx.R0 = (uint)((uint)(ctx.R0) >> 16);
            ctx.R0 = (uint)((uint)(ctx.R0) << 28);
            ctx.R1 = Halfword(ctx.R5 + ctx.R6);
            ctx.R2 = Word(ctx.R13 + 8);

            {
                uint _v = (uint)ctx.R0;
                ctx.C = (_v & 0x4000000) != 0;
                ctx.R0 = _v >> 27;
            }

            ctx.R1 = ctx.R1 &~ ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
            ctx.R0 = ctx.R13 + 16;

            {
                uint rd = 0x2;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B48E1;
            PushActiveCall(0x020B48E0); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B48E0)) { return; }
            ret_020B48E0:
            Cycles += CPUTiming.FetchCycles(0x020B48E0, 0xD, true);
            // The shifts move result bits 0-1 into bits 5-6. For example, 3 becomes (3 << 30) >>
            // 25 = 0x60, merged after clearing with the 0x60 mask.
            ctx.R0 = (uint)((uint)(ctx.R0) << 16);
            ctx.R0 = (uint)((uint)(ctx.R0) >> 16);
            ctx.R0 = (uint)((uint)(ctx.R0) << 30);
            ctx.R1 = Halfword(ctx.R5 + ctx.R6);
            ctx.R2 = Word(ctx.R13 + 4);

            {
                uint _v = (uint)ctx.R0;
                ctx.C = (_v & 0x1000000) != 0;
                ctx.R0 = _v >> 25;
            }

            ctx.R1 = ctx.R1 &~ ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
            ctx.R0 = ctx.R13 + 16;

            {
                uint rd = 0xA;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B48FB;
            PushActiveCall(0x020B48FA); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B48FA)) { return; }
            ret_020B48FA:
            Cycles += CPUTiming.FetchCycles(0x020B48E0, 0x3, true) + CPUTiming.FetchCycles(0x020B4900, 0xA, true);
            // Keeps bits 10-15 of the halfword at record offset 2 via & 0xFFFFFC00 and ORs in the
            // low ten bits of the result. For example, a result of 0x7FF contributes 0x3FF.
            ctx.R2 = Halfword(ctx.R4 + 2);
            Cycles += CPUTiming.ReadWordCycles(0x020B4998);
            ctx.R1 = 0xFFFFFC00;
            ctx.R0 = (uint)((uint)(ctx.R0) << 16);
            ctx.R1 = ctx.R1 & ctx.R2;

            {
                uint _v = (uint)ctx.R0;
                ctx.C = (_v & 0x8000) != 0;
                ctx.R2 = _v >> 16;
            }

            ctx.R0 = Word(ctx.R13 + 0);
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R4 + 2, (ushort)ctx.R0);
            ctx.R0 = ctx.R13 + 16;

            {
                uint rd = 0x4;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B4915;
            PushActiveCall(0x020B4914); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4914)) { return; }
            ret_020B4914:
            Cycles += CPUTiming.FetchCycles(0x020B4900, 0x3, true);
            // Tests result bits 0 to 3 one by one. Each set bit ORs a flag into the halfword at
            // record offset 16: bit 0 gives 0x1, bit 1 gives 0x2, bit 2 gives 0x4 and bit 3 gives
            // 0x20. Nothing in that halfword is cleared here.
            ctx.R1 = 0x1;

            {
                uint _a = ctx.R1;
                uint _b = (uint)ctx.R0;
                ctx.Z = (_a & _b) == 0;
            }

            // Z comes from the TST above, so a clear bit skips the OR and goes to the next test.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020B4922, true); goto ret_020B4922; }
            Cycles += CPUTiming.FetchCycles(0x020B4900, 0x3, true) + CPUTiming.FetchCycles(0x020B4920, 0x1, true);
            ctx.R2 = Halfword(ctx.R4 + 16);
            ctx.R1 = 0x1;
            ctx.R1 = ctx.R1 | ctx.R2;
            Write16(ctx.R4 + 16, (ushort)ctx.R1);
            ret_020B4922:
            Cycles += CPUTiming.FetchCycles(0x020B4920, 0x3, true);
            ctx.R1 = 0x2;

            {
                uint _a = ctx.R1;
                uint _b = (uint)ctx.R0;
                ctx.Z = (_a & _b) == 0;
            }

            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020B4930, true); goto ret_020B4930; }
            Cycles += CPUTiming.FetchCycles(0x020B4920, 0x4, true);
            ctx.R2 = Halfword(ctx.R4 + 16);
            ctx.R1 = 0x2;
            ctx.R1 = ctx.R1 | ctx.R2;
            Write16(ctx.R4 + 16, (ushort)ctx.R1);
            ret_020B4930:
            Cycles += CPUTiming.FetchCycles(0x020B4920, 0x3, true);
            ctx.R1 = 0x4;

            {
                uint _a = ctx.R1;
                uint _b = (uint)ctx.R0;
                ctx.Z = (_a & _b) == 0;
            }

            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020B493E, true); goto ret_020B493E; }
            Cycles += CPUTiming.FetchCycles(0x020B4920, 0x4, true);
            ctx.R2 = Halfword(ctx.R4 + 16);
            ctx.R1 = 0x4;
            ctx.R1 = ctx.R1 | ctx.R2;
            Write16(ctx.R4 + 16, (ushort)ctx.R1);
            ret_020B493E:
            Cycles += CPUTiming.FetchCycles(0x020B4920, 0x1, true) + CPUTiming.FetchCycles(0x020B4940, 0x2, true);
            ctx.R1 = 0x8;

            {
                uint _a = ctx.R1;
                uint _b = (uint)ctx.R0;
                ctx.Z = (_a & _b) == 0;
            }

            // Here bit 3 of the result (0x8) sets 0x20 in the halfword, not 0x8.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020B494C, true); goto ret_020B494C; }
            Cycles += CPUTiming.FetchCycles(0x020B4940, 0x4, true);
            ctx.R1 = Halfword(ctx.R4 + 16);
            ctx.R0 = 0x20;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R4 + 16, (ushort)ctx.R0);
            ret_020B494C:
            Cycles += CPUTiming.FetchCycles(0x020B4940, 0x4, true);
            // The next four calls each pass 14 and store the full 32-bit result, unmasked, at
            // record offsets 20, 24, 44 and 48 in that order.
            ctx.R0 = ctx.R13 + 16;

            {
                uint rd = 0xE;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B4955;
            PushActiveCall(0x020B4954); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4954)) { return; }
            ret_020B4954:
            Cycles += CPUTiming.FetchCycles(0x020B4940, 0x5, true);
            Write32(ctx.R4 + 20, ctx.R0);
            ctx.R0 = ctx.R13 + 16;

            {
                uint rd = 0xE;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B495F;
            PushActiveCall(0x020B495E); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B495E)) { return; }
            ret_020B495E:
            Cycles += CPUTiming.FetchCycles(0x020B4940, 0x1, true) + CPUTiming.FetchCycles(0x020B4960, 0x4, true);
            Write32(ctx.R4 + 24, ctx.R0);
            ctx.R0 = ctx.R13 + 16;

            {
                uint rd = 0xE;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B4969;
            PushActiveCall(0x020B4968); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4968)) { return; }
            ret_020B4968:
            Cycles += CPUTiming.FetchCycles(0x020B4960, 0x5, true);
            Write32(ctx.R4 + 44, ctx.R0);
            ctx.R0 = ctx.R13 + 16;

            {
                uint rd = 0xE;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B4973;
            PushActiveCall(0x020B4972); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4972)) { return; }
            ret_020B4972:
            Cycles += CPUTiming.FetchCycles(0x020B4960, 0x7, true);
            Write32(ctx.R4 + 48, ctx.R0);
            // Stores the constant 50 at record offset 32.
            ctx.R0 = 0x32;
            Write32(ctx.R4 + 32, ctx.R0);
            ctx.R0 = ctx.R13 + 16;

            {
                uint rd = 0x6;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.R1 = rd;
            }

            Cycles += CPUTiming.JumpCycles(0x020C9A54, true);
            ctx.R14 = 0x020B4981;
            PushActiveCall(0x020B4980); Funcs.FUN_020C9A54(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4980)) { return; }
            ret_020B4980:
            Cycles += CPUTiming.FetchCycles(0x020B4980, 0x9, true);
            // The six-count result goes to offset 36 and is later stored again at offset 40.
            // Offset 24 is copied to 28 and offset 48 is copied to 52.
            Write32(ctx.R4 + 36, ctx.R0);
            ctx.R1 = Word(ctx.R4 + 24);
            // The index is incremented, then compared with 4. N == V means signed R7 >= 4, so
            // passes run for indexes 0 to 3. The two stores after the compare leave the flags
            // unchanged.
            ctx.R7 = ctx.R7 + 1;
            Write32(ctx.R4 + 28, ctx.R1);
            ctx.R1 = Word(ctx.R4 + 48);

            {
                uint rn = ctx.R7;
                uint op = 0x4;
                uint rd = rn - op;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0;
                ctx.C = rn >= op;
                ctx.V = (((rn ^ op) & (rn ^ rd)) >> 31) != 0;
            }

            Write32(ctx.R4 + 52, ctx.R1);
            Write32(ctx.R4 + 40, ctx.R0);
            if (ctx.N == ctx.V) { Cycles += CPUTiming.JumpCycles(0x020B4994, true); goto ret_020B4994; }
            Cycles += CPUTiming.FetchCycles(0x020B4980, 0x1, true);
            // Back edge to the loop head for the next record.
            Cycles += CPUTiming.JumpCycles(0x020B4892, true);
            goto ret_020B4892;
            ret_020B4994:
            Cycles += 1 + CPUTiming.FetchCycles(0x020B4980, 0x2, true);
            // Drops the 28 bytes of locals so SP points at the saved R4 before the pop.
            ctx.R13 += 28;

            // Declared outside the block because the ret label reads its Thumb bit.
            uint target;
            {
                uint rn = ctx.R13;
                uint ea = rn;
                ctx.R4 = Read32(ea);
                ctx.R5 = Read32(ea + 4);
                ctx.R6 = Read32(ea + 8);
                ctx.R7 = Read32(ea + 12);
                // The saved LR is popped into target instead of PC so it can be checked before
                // control moves.
                target = Read32(ea + 16);
                Cycles -= CPUTiming.SequentialSaving(ea, 0x5, false);
                ctx.R13 = rn + 20;
                Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // Normal case: the popped address is the caller's return address, so finish at
                // ret.
                if ((target & 0xFFFFFFFE) == return_mask) goto ret;
                // An address naming one of this function's own labels continues there.
                switch (target & 0xFFFFFFFE) {
                    case 0x020B4892: goto ret_020B4892;
                    case 0x020B4922: goto ret_020B4922;
                    case 0x020B4930: goto ret_020B4930;
                    case 0x020B493E: goto ret_020B493E;
                    case 0x020B494C: goto ret_020B494C;
                    case 0x020B4994: goto ret_020B4994;
                }
                // Any other address from 0x020B485E up to 0x020B499B (0x13E bytes) has no label,
                // so JumpError is raised. Addresses outside that range run through IndirectJump,
                // then TailJump with the current link and return mask.
                if ((target & 0xFFFFFFFE) - 0x020B485E < 0x13E) throw JumpError("FUN_020B485C", 0x020B4996, target);
                uint link = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, link, return_mask);
            }

            // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the return address, so the
            // caller resumes in the right instruction set.
            ret:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (target & 1) << 5, 255);
        }
    }
}
