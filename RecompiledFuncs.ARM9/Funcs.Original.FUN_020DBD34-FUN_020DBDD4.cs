/*
 * Three Thumb routines run as C# on a shared RecompContext register file and emulated memory. Each
 * one adds cycle costs to Scheduler.Cycles and handles events once Cycles reaches NextEvent.
 * FUN_020DBD34 keeps an object pointer from R0, calls three helpers, passes the object and length
 * 0x5640 to FUN_01FF97D0, then fills fields from offset 0x50E0 to 0x50FC and fields of the R1
 * object. FUN_020DBDB4 stores R1 at offset 0x50F4 and calls FUN_020DB360 only when the word at
 * 0x50F0 is neither 1 nor R1. FUN_020DBDD4 builds a record at R0 from two FUN_020043AC calls, then
 * hands its tail, with 0x40, to FUN_01FF97E4.
 */
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as the object base (kept in R5), R1 as a second pointer (kept in R6), R2 (kept
        /// in R7) and R3, and restores R3 through R7 from its frame before returning.
        /// </summary>
        public static unsafe void FUN_020DBD34(RecompContext ctx)
        {
            NoteEntry(0x020DBD34);
            // The entry return address with the Thumb bit cleared, compared against the address
            // popped in the epilogue to decide between a plain return and an indirect jump.
            var lr = ctx.R14 & ~1u;
            // A pending resume skips the prologue and jumps to the label after the matching call,
            // so the stack frame and callee-saved registers must already be as that call left
            // them.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020DBD42)) goto L0_020DBD42;
                if (TakePendingResume(0x020DBD48)) goto L1_020DBD48;
                if (TakePendingResume(0x020DBD4E)) goto L2_020DBD4E;
                if (TakePendingResume(0x020DBD5E)) goto L3_020DBD5E;
            }
            Scheduler.Cycles += FetchCycles(0x020DBD20, 6, true) + FetchCycles(0x020DBD40, 1, true);
            NoteBlock(ctx, 0x020DBD34);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DBD34);
            var r13_77 = ctx.R13;
            // Reserves six words, holding R3, R4, R5, R6, R7 and LR from the lowest address up, in
            // the order the epilogue pops them.
            var r13_78 = r13_77 - 0x18;
            Write32(r13_78, ctx.R3);
            Write32(r13_78 + 0x4, ctx.R4);
            Write32(r13_78 + 0x8, ctx.R5);
            Write32(r13_78 + 0xc, ctx.R6);
            Write32(r13_78 + 0x10, ctx.R7);
            Write32(r13_78 + 0x14, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(r13_78, 6, true);
            ctx.R13 = r13_77 - 0x18;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            var r0_301 = ctx.R2;
            var r1_24 = 0x0u;
            var r2_112 = r0_301 + r1_24;
            // Adding zero copies R2 into R7 and sets N and Z from it; C and V always come out
            // false, because adding zero can neither carry nor overflow.
            ctx.N = (int)r2_112 < 0;
            ctx.Z = r2_112 == 0;
            ctx.C = r2_112 < r0_301;
            ctx.V = (int)((r0_301 ^ r2_112) & (r1_24 ^ r2_112)) < 0;
            ctx.R7 = r2_112;
            // The pushed R3 slot doubles as a local: R3 is parked at SP across the calls and read
            // back before the field writes.
            Write32(ctx.R13, ctx.R3);
            Scheduler.Cycles += JumpCycles(0x02004970, false);
            // R14 gets the call site with bit 0 set so the callee returns in Thumb state; the same
            // address without bit 0 is the resume label below.
            ctx.R14 = 0x020DBD43;
            PushActiveCall(0x020DBD42);
            Funcs.FUN_02004970(ctx);
            PopActiveCall();
            // When the callee leaves an unwind in progress, this frame returns at once unless the
            // resume targets this call site, in which case execution falls into the label.
            if (IsUnwinding && !TryResumeAt(0x020DBD42)) { return; }
            L0_020DBD42:
            Scheduler.Cycles += FetchCycles(0x020DBD40, 3, true);
            var r0_303 = ctx.R0;
            var r1_25 = 0x0u;
            var r2_113 = r0_303 + r1_25;
            ctx.N = (int)r2_113 < 0;
            ctx.Z = r2_113 == 0;
            ctx.C = r2_113 < r0_303;
            ctx.V = (int)((r0_303 ^ r2_113) & (r1_25 ^ r2_113)) < 0;
            // R4 holds FUN_02004970's result across FUN_0200B318 and passes it on as R0 to
            // FUN_02004998.
            ctx.R4 = r2_113;
            Scheduler.Cycles += JumpCycles(0x0200B318, true);
            ctx.R14 = 0x020DBD49;
            PushActiveCall(0x020DBD48);
            Funcs.FUN_0200B318(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DBD48)) { return; }
            L1_020DBD48:
            Scheduler.Cycles += FetchCycles(0x020DBD40, 3, true);
            var r0_305 = ctx.R4;
            var r1_26 = 0x0u;
            var r2_114 = r0_305 + r1_26;
            ctx.N = (int)r2_114 < 0;
            ctx.Z = r2_114 == 0;
            ctx.C = r2_114 < r0_305;
            ctx.V = (int)((r0_305 ^ r2_114) & (r1_26 ^ r2_114)) < 0;
            ctx.R0 = r2_114;
            Scheduler.Cycles += JumpCycles(0x02004998, false);
            ctx.R14 = 0x020DBD4F;
            PushActiveCall(0x020DBD4E);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DBD4E)) { return; }
            L2_020DBD4E:
            Scheduler.Cycles += FetchCycles(0x020DBD40, 8, true) + ReadWordCycles(0x020DBDA8);
            ctx.R0 = 0x227E954;
            Scheduler.Cycles += ReadWordCycles(0x020DBDAC);
            ctx.R2 = 0x5640;
            // Stores the object pointer into the global word at 0x227E958.
            Write32(ctx.R0 + 0x4, ctx.R5);
            // Sets up FUN_01FF97D0 with R0 = 0, R1 = object and R2 = 0x5640. R4 is also zeroed and
            // later reused as the zero written into fields.
            ctx.R0 = 0x0;
            var r0_213 = ctx.R5;
            var r1_12 = 0x0u;
            var r2_61 = r0_213 + r1_12;
            ctx.C = r2_61 < r0_213;
            ctx.V = (int)((r0_213 ^ r2_61) & (r1_12 ^ r2_61)) < 0;
            ctx.R1 = r2_61;
            var r0_215 = 0x0u;
            ctx.N = (int)r0_215 < 0;
            ctx.Z = r0_215 == 0;
            ctx.R4 = r0_215;
            Scheduler.Cycles += 0x2;
            ctx.R14 = 0x020DBD5F;
            PushActiveCall(0x020DBD5E);
            Funcs.FUN_01FF97D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DBD5E)) { return; }
            L3_020DBD5E:
            Scheduler.Cycles += 0x1 + FetchCycles(0x020DBD40, 1, true) + FetchCycles(0x020DBD60, 16, true) + FetchCycles(0x020DBD80, 16, true) + FetchCycles(0x020DBDA0, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x020DBDB0);
            // With base 0x50E4, the writes below land at object+0x50E4 (halfword 0), +0x50EC (word
            // 1), +0x50F8 (word R7), +0x50E0 (halfword of the parked R3), +0x50E8, +0x50EA,
            // +0x50F0 (word 0) and +0x50FC (word R6).
            ctx.R0 = 0x50E4;
            ctx.R1 = 0x1;
            ctx.R2 = ctx.R0;
            Write16(ctx.R5 + ctx.R0, (ushort)ctx.R4);
            ctx.R2 = ctx.R2 + 0x8;
            Write32(ctx.R5 + ctx.R2, ctx.R1);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x14;
            Write32(ctx.R5 + ctx.R2, ctx.R7);
            ctx.R2 = Word(ctx.R13);
            ctx.R3 = ctx.R0 - 0x4;
            Write16(ctx.R5 + ctx.R3, (ushort)ctx.R2);
            // 0x22 << 4 gives 0x220, written as a halfword at object+0x50E8.
            ctx.R3 = 0x22;
            ctx.R3 = ctx.R3 << 4;
            ctx.R2 = ctx.R0 + 0x4;
            Write16(ctx.R5 + ctx.R2, (ushort)ctx.R3);
            // 0xF7 << 6 gives 0x3DC0, written as a halfword at object+0x50EA.
            ctx.R3 = 0xF7;
            ctx.R3 = ctx.R3 << 6;
            ctx.R2 = ctx.R0 + 0x6;
            Write16(ctx.R5 + ctx.R2, (ushort)ctx.R3);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0xc;
            Write32(ctx.R5 + ctx.R2, ctx.R4);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x18;
            Write32(ctx.R5 + ctx.R2, ctx.R6);
            ctx.R2 = ctx.R0;
            Write16(ctx.R6 + 0xe, (ushort)ctx.R1);
            ctx.R2 = ctx.R2 + 0x18;
            // Reads back the pointer just stored at object+0x50FC, so 0x5A is written at R6+0x18.
            ctx.R2 = Word(ctx.R5 + ctx.R2);
            ctx.R3 = 0x5a;
            Write16(ctx.R2 + 0x18, (ushort)ctx.R3);
            var r0_307 = ctx.R0;
            var r1_27 = 0x18u;
            var r2_115 = r0_307 + r1_27;
            ctx.N = (int)r2_115 < 0;
            ctx.Z = r2_115 == 0;
            ctx.C = r2_115 < r0_307;
            ctx.V = (int)((r0_307 ^ r2_115) & (r1_27 ^ r2_115)) < 0;
            ctx.R0 = r2_115;
            // Loads the same field again, so the halfword 1 goes to R6+0x32.
            ctx.R0 = Word(ctx.R5 + ctx.R0);
            Write16(ctx.R0 + 0x32, (ushort)ctx.R1);
            // The epilogue pops the six words pushed at entry and frees the 0x18-byte frame.
            var r13_2 = ctx.R13;
            var r13_z_2 = (uint)r13_2;
            ctx.R3 = Memory.Read32(r13_z_2);
            ctx.R4 = Memory.Read32(r13_z_2 + 4);
            ctx.R5 = Memory.Read32(r13_z_2 + 8);
            ctx.R6 = Memory.Read32(r13_z_2 + 12);
            ctx.R7 = Memory.Read32(r13_z_2 + 16);
            var r14_1_2 = Memory.Read32(r13_z_2 + 20);
            Scheduler.Cycles -= SequentialSaving(r13_z_2, 6, false);
            ctx.R13 = r13_2 + 24;
            Scheduler.Cycles += JumpCycles(r14_1_2, (r14_1_2 & 1) != 0);
            // A popped address equal to the entry LR is a normal return; any other address is a
            // jump taken at the pop.
            if ((r14_1_2 & ~(uint)1) != lr)
            {
                // A mismatched address inside this function's own body (0x20DBD36 up to 0x20DBDB4)
                // cannot be entered mid-function here and raises JumpError. Any other address goes
                // through IndirectJump, and TailJump then continues with the saved R14 and entry
                // lr.
                if ((r14_1_2 & ~(uint)1) - (0x20DBD36) < (uint)(0x20DBDB4 - 0x20DBD36))
                {
                    throw JumpError("FUN_020DBD34", 0x020DBDA4, r14_1_2);
                }

                var saved = ctx.R14;
                IndirectJump(ctx, r14_1_2);
                TailJump(ctx, saved, lr);
            }
            // Sets the CPSR T bit (0x20) from bit 0 of the return address and leaves every other
            // bit as it was.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((r14_1_2 & 1) << 5), 0xFF);
            
        }
        /// <summary>
        /// Takes the object base in R0 and a new value in R1. It saves only R3 and LR, in an
        /// eight-byte frame.
        /// </summary>
        public static unsafe void FUN_020DBDB4(RecompContext ctx)
        {
            NoteEntry(0x020DBDB4);
            var lr = ctx.R14 & ~1u;
            // With only one call site, a pending resume for 0x020DBDCE skips the whole body and
            // goes straight to the epilogue loop.
            if (!HasPendingResume || !TakePendingResume(0x020DBDCE))
            {
                Scheduler.Cycles += FetchCycles(0x020DBDA0, 6, true) + FetchCycles(0x020DBDC0, 1, true);
                NoteBlock(ctx, 0x020DBDB4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DBDB4);
                var r13_195 = ctx.R13;
                var r13_196 = r13_195 - 0x8;
                Write32(r13_196, ctx.R3);
                Write32(r13_196 + 0x4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(r13_196, 2, true);
                ctx.R13 = r13_195 - 0x8;
                Scheduler.Cycles += ReadWordCycles(0x020DBDD0);
                ctx.R2 = 0x50f4;
                // Stores the new value at object+0x50F4; the old word at object+0x50F0 is then
                // loaded for the checks below.
                Write32(ctx.R0 + ctx.R2, ctx.R1);
                ctx.R2 = ctx.R2 - 0x4;
                ctx.R2 = Word(ctx.R0 + ctx.R2);
                var r0_175 = ctx.R2;
                var r1_10 = 0x1u;
                // Subtracting 1 with flags is the comparison against 1: Z is set only when the old
                // word is exactly 1.
                var r2_55 = r0_175 - r1_10;
                ctx.N = (int)r2_55 < 0;
                ctx.Z = r2_55 == 0;
                ctx.C = r0_175 >= r1_10;
                ctx.V = (int)((r0_175 ^ r1_10) & (r0_175 ^ r2_55)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020DBDCE, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x020DBDC0, 2, true);
                    // Example: old word 3 and R1 = 5. Then 3 - 1 = 2 and 3 - 5 are both nonzero,
                    // so FUN_020DB360 runs with R1 = 3. An old word of 1 or 5 skips the call.
                    var r0_180 = ctx.R2;
                    var r1_11 = ctx.R1;
                    var r2_59 = r0_180 - r1_11;
                    ctx.N = (int)r2_59 < 0;
                    ctx.Z = r2_59 == 0;
                    ctx.C = r0_180 >= r1_11;
                    ctx.V = (int)((r0_180 ^ r1_11) & (r0_180 ^ r2_59)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0x020DBDCE, true);
                    }
                    else
                    {
                        Scheduler.Cycles += FetchCycles(0x020DBDC0, 4, true);
                        var r0_182 = ctx.R2;
                        var r1_13 = 0x0u;
                        var r2_62 = r0_182 + r1_13;
                        ctx.C = r2_62 < r0_182;
                        ctx.V = (int)((r0_182 ^ r2_62) & (r1_13 ^ r2_62)) < 0;
                        ctx.R1 = r2_62;
                        var r0_183 = 0x0u;
                        ctx.N = (int)r0_183 < 0;
                        ctx.Z = r0_183 == 0;
                        ctx.R2 = r0_183;
                        // R0 still holds the object base for FUN_020DB360, and R2 is zero.
                        Scheduler.Cycles += JumpCycles(0x020DB360, true);
                        ctx.R14 = 0x020DBDCF;
                        PushActiveCall(0x020DBDCE);
                        Funcs.FUN_020DB360(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x020DBDCE)) { return; }
                    }
                }
            }
            uint r14_1_95;
            // The loop exists so that a popped return address pointing at the pop at 0x20DBDCE
            // re-runs the epilogue on the next stack frame, rather than throwing.
            for (;;)
            {
                Scheduler.Cycles += 0x1 + FetchCycles(0x020DBDC0, 1, true);
                var r13_197 = ctx.R13;
                var r13_z_99 = (uint)r13_197;
                ctx.R3 = Memory.Read32(r13_z_99);
                r14_1_95 = Memory.Read32(r13_z_99 + 4);
                Scheduler.Cycles -= SequentialSaving(r13_z_99, 2, false);
                ctx.R13 = r13_197 + 8;
                Scheduler.Cycles += JumpCycles(r14_1_95, (r14_1_95 & 1) != 0);
                if ((r14_1_95 & ~(uint)1) != lr)
                {
                    if ((r14_1_95 & ~(uint)1) - (0x20DBDCE) < (uint)(0x20DBDD0 - 0x20DBDCE))
                    {
                        continue;
                    }

                    // Any other address inside the body, 0x20DBDB6 up to 0x20DBDD4, cannot be
                    // entered here and raises JumpError.
                    if ((r14_1_95 & ~(uint)1) - (0x20DBDB6) < (uint)(0x20DBDD4 - 0x20DBDB6))
                    {
                        throw JumpError("FUN_020DBDB4", 0x20DBDCE, r14_1_95);
                    }

                    var saved = ctx.R14;
                    IndirectJump(ctx, r14_1_95);
                    TailJump(ctx, saved, lr);
                }
                break;
            }

            // Uses the return address from the last pass of the loop.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((r14_1_95 & 1) << 5), 0xFF);
            
        }
        /// <summary>
        /// Takes a record pointer in R0, kept in R5 and advanced past the first four words. It
        /// saves R4, R5, R6 and LR.
        /// </summary>
        public static unsafe void FUN_020DBDD4(RecompContext ctx)
        {
            NoteEntry(0x020DBDD4);
            var lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020DBDDC)) goto L0_020DBDDC;
                if (TakePendingResume(0x020DBDE8)) goto L1_020DBDE8;
                if (TakePendingResume(0x020DBE02)) goto L2_020DBE02;
            }
            Scheduler.Cycles += FetchCycles(0x020DBDC0, 4, true);
            NoteBlock(ctx, 0x020DBDD4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DBDD4);
            var r13_2 = ctx.R13;
            var r13_3 = r13_2 - 0x10;
            Write32(r13_3, ctx.R4);
            Write32(r13_3 + 0x4, ctx.R5);
            Write32(r13_3 + 0x8, ctx.R6);
            Write32(r13_3 + 0xc, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(r13_3, 4, true);
            ctx.R13 = r13_2 - 0x10;
            var r0_8 = ctx.R0;
            var r1_1 = 0x0u;
            var r2_4 = r0_8 + r1_1;
            ctx.N = (int)r2_4 < 0;
            ctx.Z = r2_4 == 0;
            ctx.C = r2_4 < r0_8;
            ctx.V = (int)((r0_8 ^ r2_4) & (r1_1 ^ r2_4)) < 0;
            ctx.R5 = r2_4;
            Scheduler.Cycles += JumpCycles(0x020043AC, true);
            ctx.R14 = 0x020DBDDD;
            PushActiveCall(0x020DBDDC);
            Funcs.FUN_020043AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DBDDC)) { return; }
            L0_020DBDDC:
            Scheduler.Cycles += FetchCycles(0x020DBDC0, 2, true) + FetchCycles(0x020DBDE0, 4, true);
            // R6 holds the mask 3, used on both results. Word 0 of the record keeps only the low
            // two bits of FUN_020043AC's R0, and R4 is zeroed for the empty fields.
            ctx.R6 = 0x3;
            ctx.R0 = ctx.R0 & ctx.R6;
            var r0_6 = 0x0u;
            ctx.N = (int)r0_6 < 0;
            ctx.Z = r0_6 == 0;
            ctx.R4 = r0_6;
            Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += JumpCycles(0x020043AC, true);
            ctx.R14 = 0x020DBDE9;
            // The second call receives the masked value in R0, the same value just stored in word
            // 0.
            PushActiveCall(0x020DBDE8);
            Funcs.FUN_020043AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DBDE8)) { return; }
            L1_020DBDE8:
            Scheduler.Cycles += FetchCycles(0x020DBDE0, 12, true) + FetchCycles(0x020DBE00, 1, true);
            // This shifts the 64-bit value R1:R0 right by 2 and masks with 3. Since R1 << 30
            // reaches only bits 30 and 31, the result is (R0 >> 2) & 3; for example R0 = 0xE gives
            // 3.
            ctx.R1 = ctx.R1 << 30;
            ctx.R0 = ctx.R0 >> 0x2;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 & ctx.R6;
            // Word 1 gets that value, and words 2 and 3 are set to zero.
            Write32(ctx.R5 + 0x4, ctx.R0);
            Write32(ctx.R5 + 0x8, ctx.R4);
            Write32(ctx.R5 + 0xc, ctx.R4);
            // R5 now points 0x10 bytes into the record, just past its four words.
            ctx.R5 = ctx.R5 + 0xc;
            ctx.R5 = ctx.R5 + 0x4;
            Scheduler.Cycles += ReadWordCycles(0x020DBE04);
            // Calls FUN_01FF97E4 with R0 = 0x20F9DB0, R1 = record+0x10 and R2 = 0x40, charging a
            // fixed two cycles for the branch.
            ctx.R0 = 0x20F9DB0;
            var r0_35 = ctx.R5;
            var r1_6 = 0x0u;
            var r2_11 = r0_35 + r1_6;
            ctx.C = r2_11 < r0_35;
            ctx.V = (int)((r0_35 ^ r2_11) & (r1_6 ^ r2_11)) < 0;
            ctx.R1 = r2_11;
            var r2_13 = 0x40u;
            ctx.N = (int)r2_13 < 0;
            ctx.Z = r2_13 == 0;
            ctx.R2 = r2_13;
            Scheduler.Cycles += 0x2;
            ctx.R14 = 0x020DBE03;
            PushActiveCall(0x020DBE02);
            Funcs.FUN_01FF97E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DBE02)) { return; }
            L2_020DBE02:
            Scheduler.Cycles += 0x1 + FetchCycles(0x020DBE00, 1, true);
            // Pops R4, R5, R6 and the return address in push order, freeing the 0x10-byte frame.
            var r13_4 = ctx.R13;
            var r13_z_1 = (uint)r13_4;
            ctx.R4 = Memory.Read32(r13_z_1);
            ctx.R5 = Memory.Read32(r13_z_1 + 4);
            ctx.R6 = Memory.Read32(r13_z_1 + 8);
            var r14_1_1 = Memory.Read32(r13_z_1 + 12);
            Scheduler.Cycles -= SequentialSaving(r13_z_1, 4, false);
            ctx.R13 = r13_4 + 16;
            Scheduler.Cycles += JumpCycles(r14_1_1, (r14_1_1 & 1) != 0);
            if ((r14_1_1 & ~(uint)1) != lr)
            {
                // A mismatched address inside 0x20DBDD6 up to 0x20DBE08 raises JumpError; others
                // are dispatched through IndirectJump and TailJump.
                if ((r14_1_1 & ~(uint)1) - (0x20DBDD6) < (uint)(0x20DBE08 - 0x20DBDD6))
                {
                    throw JumpError("FUN_020DBDD4", 0x020DBE02, r14_1_1);
                }

                var saved = ctx.R14;
                IndirectJump(ctx, r14_1_1);
                TailJump(ctx, saved, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((r14_1_1 & 1) << 5), 0xFF);
        }
    }
}
