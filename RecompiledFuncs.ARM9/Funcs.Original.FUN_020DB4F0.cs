/*
 * Dispatches on a 16-bit code at offset 4 of the record passed in R0, once FUN_020DB2B8, called
 * with the object pointer stored at 0x0227E954 + 4 and the record, returns nonzero. Code 21 packs
 * an 8-byte message on the stack from the record's fields at 0x0C, 0x10 and 0x12 and passes it,
 * with R0 = 8, to the callback stored at object + 0x50F8. Codes 9 and 26 clear one bit of the
 * halfword at object + 0x50E6, indexed by the record's halfword at 0x12, then call the same
 * callback with R0 = 11. Any other code, a zero result or a zero callback returns without further
 * work.
 */
using System;

using LibRecomp;
using LibRecomp.ARM9;

using NTRModern.ARM9;

using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DB4F0(RecompContext ctx)
        {
            NoteEntry(0x020DB4F0);
            // Return address without the Thumb bit; every epilogue compares the popped return
            // address with it.
            var l005 = ctx.R14 & ~1u;
            // Resume points cover the return from FUN_020DB2B8, the returns from both callback
            // calls (0x020DB548, 0x020DB572) and the branch targets 0x020DB520, 0x020DB528 and
            // 0x020DB54C.
            if (HasPendingResume && TakePendingResume(0x020DB502)) goto l000;
            if (HasPendingResume && TakePendingResume(0x020DB520)) goto l001;
            if (HasPendingResume && TakePendingResume(0x020DB528)) goto l002;
            if (HasPendingResume && TakePendingResume(0x020DB548)) goto l003;
            if (HasPendingResume && TakePendingResume(0x020DB54C)) goto l004;
            if (HasPendingResume && TakePendingResume(0x020DB572)) goto l005;
            Scheduler.Cycles += FetchCycles(0x020DB4E0, 8, true) + FetchCycles(0x020DB500, 1, true);
            NoteBlock(ctx, 0x020DB4F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DB4F0);
            var sp007 = ctx.R13;
            // Frame: R4, R5, R6 and the return address at sp+0 through sp+0x0C, then 8 more bytes
            // reserved below for the code-21 message; every epilogue adds those 8 back before
            // popping.
            var sp008 = sp007 - 0x10;
            Memory.Write32(sp008, ctx.R4);
            Memory.Write32(sp008 + 0x04, ctx.R5);
            Memory.Write32(sp008 + 0x08, ctx.R6);
            Memory.Write32(sp008 + 0x0C, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(sp008, 4, true);
            ctx.R13 = sp007 - 0x10;
            ctx.R13 = ctx.R13 - 0x08;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x020DB578);
            ctx.R0 = 0x0227E954;
            ctx.R1 = ctx.R5;
            // From here R4 keeps the object pointer and R5 the record; R0 = object and R1 = record
            // are FUN_020DB2B8's arguments.
            ctx.R4 = Loads.Word(ctx.R0 + 0x04);
            var x243 = ctx.R4;
            var x244 = 0x00000000u;
            var x245 = x243 + x244;
            ctx.N = (int)x245 < 0;
            ctx.Z = x245 == 0;
            ctx.C = x245 < x243;
            ctx.V = (int)((x243 ^ x245) & (x244 ^ x245)) < 0;
            ctx.R0 = x245;
            Scheduler.Cycles += JumpCycles(0x020DB2B8, true);
            ctx.R14 = 0x020DB503;
            PushActiveCall(0x020DB502);
            Funcs.FUN_020DB2B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DB502)) return;
            l000:;
            Scheduler.Cycles += FetchCycles(0x020DB500, 2, true);
            var x246 = ctx.R0;
            var x247 = 0x00000000;
            var x248 = x246 - x247;
            ctx.N = (int)x248 < 0;
            ctx.Z = x248 == 0;
            ctx.C = x246 >= x247;
            ctx.V = (int)((x246 ^ x247) & (x246 ^ x248)) < 0;
            // A zero return from FUN_020DB2B8 skips all dispatch.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020DB572, true);
                goto l005;
            }
            Scheduler.Cycles += FetchCycles(0x020DB500, 3, true);
            // The code is a halfword in 0..65535, so the signed comparisons below behave like
            // unsigned ones.
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x04);
            var x249 = ctx.R0;
            var x250 = 0x00000015;
            var x251 = x249 - x250;
            ctx.N = (int)x251 < 0;
            ctx.Z = x251 == 0;
            ctx.C = x249 >= x250;
            ctx.V = (int)((x249 ^ x250) & (x249 ^ x251)) < 0;
            // Codes greater than 21 go to l001, which acts only on 26.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x020DB520, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x020DB500, 1, true);
                // Not greater but N == V means equal to 21, the message path.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020DB528, true);
                    goto l002;
                }
                Scheduler.Cycles += FetchCycles(0x020DB500, 2, true);
                var x000 = ctx.R0;
                var x001 = 0x00000009;
                var x002 = x000 - x001;
                ctx.N = (int)x002 < 0;
                ctx.Z = x002 == 0;
                ctx.C = x000 >= x001;
                ctx.V = (int)((x000 ^ x001) & (x000 ^ x002)) < 0;
                // Of the codes below 21, 10 through 20 return here.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020DB572, true);
                    goto l005;
                }
                Scheduler.Cycles += FetchCycles(0x020DB500, 2, true);
                var x003 = ctx.R0;
                var x004 = 0x00000007;
                var x005 = x003 - x004;
                ctx.N = (int)x005 < 0;
                ctx.Z = x005 == 0;
                ctx.C = x003 >= x004;
                ctx.V = (int)((x003 ^ x004) & (x003 ^ x005)) < 0;
                // Codes below 7 and 7 itself return, leaving only 8 and 9.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020DB572, true);
                    goto l005;
                }
                Scheduler.Cycles += FetchCycles(0x020DB500, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020DB572, true);
                    goto l005;
                }
                Scheduler.Cycles += FetchCycles(0x020DB500, 2, true);
                var x006 = ctx.R0;
                var x007 = 0x00000009;
                var x008 = x006 - x007;
                ctx.N = (int)x008 < 0;
                ctx.Z = x008 == 0;
                ctx.C = x006 >= x007;
                ctx.V = (int)((x006 ^ x007) & (x006 ^ x008)) < 0;
                // 9 clears a bit; 8 falls through to an inline copy of the epilogue and returns.
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020DB54C, true);
                    goto l004;
                }
                Scheduler.Cycles += 1 + FetchCycles(0x020DB500, 2, true);
                ctx.R13 = ctx.R13 + 0x08;
                var sp009 = ctx.R13;
                var sp00A = sp009;
                ctx.R4 = Memory.Read32(sp00A);
                ctx.R5 = Memory.Read32(sp00A + 0x04);
                ctx.R6 = Memory.Read32(sp00A + 0x08);
                var x007_1 = Memory.Read32(sp00A + 0x0C);
                Scheduler.Cycles -= SequentialSaving(sp00A, 4, false);
                ctx.R13 = sp009 + 0x10;
                Scheduler.Cycles += JumpCycles(x007_1, (x007_1 & 0x01) != 0 ? true : false);
                // Each inline epilogue maps a return address inside this function to its label.
                // Other addresses from 0x020DB4F2 through 0x020DB583 throw, and anything outside
                // that range runs as an indirect jump followed by a tail jump.
                if ((x007_1 & ~1u) != l005)
                {
                    switch (x007_1 & ~1u)
                    {
                        case 0x020DB528: goto l002;
                        case 0x020DB520: goto l001;
                        case 0x020DB548: goto l003;
                        case 0x020DB54C: goto l004;
                        case 0x020DB572: goto l005;
                    }
                    if ((x007_1 & ~1u) - 0x020DB4F2 < 0x92)
                    {
                        throw JumpError("FUN_020DB4F0", 0x020DB51E, x007_1);
                    }
                    var x001_1 = ctx.R14;
                    IndirectJump(ctx, x007_1);
                    TailJump(ctx, x001_1, l005);
                }
                ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020 | (x007_1 & 0x00000001) << 5), 0xff);
                return;
            }
            l001:;
            Scheduler.Cycles += FetchCycles(0x020DB520, 2, true);
            var x009 = ctx.R0;
            var x00A = 0x0000001A;
            var x00B = x009 - x00A;
            ctx.N = (int)x00B < 0;
            ctx.Z = x00B == 0;
            ctx.C = x009 >= x00A;
            ctx.V = (int)((x009 ^ x00A) & (x009 ^ x00B)) < 0;
            // 26 is handled exactly like 9; any other code above 21 returns.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020DB54C, true);
                goto l004;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x020DB520, 2, true);
            ctx.R13 = ctx.R13 + 0x08;
            var sp00B = ctx.R13;
            var sp00C = sp00B;
            ctx.R4 = Memory.Read32(sp00C);
            ctx.R5 = Memory.Read32(sp00C + 0x04);
            ctx.R6 = Memory.Read32(sp00C + 0x08);
            var x008_1 = Memory.Read32(sp00C + 0x0C);
            Scheduler.Cycles -= SequentialSaving(sp00C, 4, false);
            ctx.R13 = sp00B + 0x10;
            Scheduler.Cycles += JumpCycles(x008_1, (x008_1 & 0x01) != 0 ? true : false);
            if ((x008_1 & ~1u) != l005)
            {
                switch (x008_1 & ~1u)
                {
                    case 0x020DB528: goto l002;
                    case 0x020DB520: goto l001;
                    case 0x020DB548: goto l003;
                    case 0x020DB54C: goto l004;
                    case 0x020DB572: goto l005;
                }
                if ((x008_1 & ~1u) - 0x020DB4F2 < 0x92)
                {
                    throw JumpError("FUN_020DB4F0", 0x020DB526, x008_1);
                }
                var x007_2 = ctx.R14;
                IndirectJump(ctx, x008_1);
                TailJump(ctx, x007_2, l005);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020 | (x008_1 & 0x00000001) << 5), 0xff);
            return;
            l002:;
            Scheduler.Cycles += 1 + FetchCycles(0x020DB520, 12, true) + FetchCycles(0x020DB540, 1, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x12);
            ctx.R1 = 0x00000001;
            // R1 = 1 << (bit index from record + 0x12); for example, index 3 gives 0x0008.
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
            // The 8-byte buffer at sp becomes the message: the word from record + 0x0C at sp+0,
            // the halfword from record + 0x10 at sp+4, and the mask at sp+6.
            ctx.R0 = ctx.R13;
            Memory.Write16(ctx.R0 + 0x06, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x10);
            Memory.Write16(ctx.R0 + 0x04, (ushort)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R5 + 0x0C);
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x020DB57C);
            ctx.R0 = 0x50F8;
            // The callback pointer at object + 0x50F8 may be zero, in which case the message is
            // built but not passed on.
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
            var x280 = ctx.R2;
            var x281 = 0x00000000;
            var x282 = x280 - x281;
            ctx.N = (int)x282 < 0;
            ctx.Z = x282 == 0;
            ctx.C = x280 >= x281;
            ctx.V = (int)((x280 ^ x281) & (x280 ^ x282)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020DB572, true);
                goto l005;
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x020DB540, 3, true);
                var x010 = 0x00000008u;
                ctx.N = (int)x010 < 0;
                ctx.Z = x010 == 0;
                ctx.R0 = x010;
                ctx.R1 = ctx.R13;
                // Indirect call through LookupFunc with R0 = 8 and R1 = the message address; bit 0
                // of the pointer selects Thumb or ARM timing.
                var x011 = ctx.R2;
                ctx.R14 = 0x020DB549;
                Scheduler.Cycles += JumpCycles(x011, (x011 & 0x01) != 0 ? true : false);
                ctx.R14 = 0x020DB549;
                LookupFunc(x011)(ctx);
                // If an unwind is under way and cannot resume at 0x020DB548, the function returns
                // at once, leaving its frame on the stack.
                if (IsUnwinding && !TryResumeAt(0x020DB548)) return;
            }
            l003:;
            Scheduler.Cycles += 1 + FetchCycles(0x020DB540, 2, true);
            // End of the code-21 path: release the 8-byte buffer, then pop R4 to R6 and the return
            // address.
            ctx.R13 = ctx.R13 + 0x08;
            var sp00D = ctx.R13;
            var sp00E = sp00D;
            ctx.R4 = Memory.Read32(sp00E);
            ctx.R5 = Memory.Read32(sp00E + 0x04);
            ctx.R6 = Memory.Read32(sp00E + 0x08);
            var x009_1 = Memory.Read32(sp00E + 0x0C);
            Scheduler.Cycles -= SequentialSaving(sp00E, 4, false);
            ctx.R13 = sp00D + 0x10;
            Scheduler.Cycles += JumpCycles(x009_1, (x009_1 & 0x01) != 0 ? true : false);
            if ((x009_1 & ~1u) != l005)
            {
                switch (x009_1 & ~1u)
                {
                    case 0x020DB528: goto l002;
                    case 0x020DB520: goto l001;
                    case 0x020DB548: goto l003;
                    case 0x020DB54C: goto l004;
                    case 0x020DB572: goto l005;
                }
                if ((x009_1 & ~1u) - 0x020DB4F2 < 0x92)
                {
                    throw JumpError("FUN_020DB4F0", 0x020DB54A, x009_1);
                }
                var x007_3 = ctx.R14;
                IndirectJump(ctx, x009_1);
                TailJump(ctx, x007_3, l005);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020 | (x009_1 & 0x00000001) << 5), 0xff);
            return;
            l004:;
            Scheduler.Cycles += 2 + FetchCycles(0x020DB540, 10, true) + FetchCycles(0x020DB560, 7, true);
            ctx.R2 = Loads.Halfword(ctx.R5 + 0x12);
            ctx.R6 = 0x00000001;
            Scheduler.Cycles += ReadWordCycles(0x020DB580);
            ctx.R3 = 0x50E6;
            // R6 = 1 << index, and shifting ~R6 left then right by 16 keeps only its low 16 bits.
            // For example, index 3 gives ~0x8 = 0xFFFFFFF7, then 0xFFF7, so a flags halfword of
            // 0x000F becomes 0x0007.
            ctx.R6 = Shifter.LSL(ctx.R6, ctx.R2 & 0xFF);
            ctx.R2 = ~ctx.R6;
            ctx.R2 = ctx.R2 << 0x10;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R3);
            ctx.R2 = ctx.R2 >> 0x10;
            ctx.R1 = ctx.R1 & ctx.R2;
            Memory.Write16(ctx.R4 + ctx.R3, (ushort)ctx.R1);
            // The bit index is reloaded because R2 was reused, and R1 gets the mask again for the
            // callback.
            ctx.R2 = Loads.Halfword(ctx.R5 + 0x12);
            ctx.R1 = 0x00000001;
            var x00C = ctx.R3;
            var x00D = 0x00000012u;
            // 0x50E6 + 0x12 = 0x50F8, the same callback slot the code-21 path uses.
            var x00E = x00C + x00D;
            ctx.C = x00E < x00C;
            ctx.R3 = x00E;
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFF);
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R3);
            var x012 = ctx.R2;
            var x013 = 0x00000000;
            var x014 = x012 - x013;
            ctx.N = (int)x014 < 0;
            ctx.Z = x014 == 0;
            ctx.C = x012 >= x013;
            ctx.V = (int)((x012 ^ x013) & (x012 ^ x014)) < 0;
            // A zero callback skips the call; the bit stays cleared either way.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020DB572, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x020DB560, 2, true);
                var x015 = 0x0000000Bu;
                ctx.N = (int)x015 < 0;
                ctx.Z = x015 == 0;
                // Callback arguments here are R0 = 11 and R1 = the single-bit mask of the bit just
                // cleared.
                ctx.R0 = x015;
                var x016 = ctx.R2;
                ctx.R14 = 0x020DB573;
                Scheduler.Cycles += JumpCycles(x016, (x016 & 0x01) != 0 ? true : false);
                ctx.R14 = 0x020DB573;
                LookupFunc(x016)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020DB572)) return;
            }
            l005:;
            uint x011_1;
            while (true)
            {
                Scheduler.Cycles += 1 + FetchCycles(0x020DB560, 2, true);
                // Common exit: release the 8-byte buffer and pop the 16-byte frame.
                ctx.R13 = ctx.R13 + 0x08;
                var sp00F = ctx.R13;
                var sp010 = sp00F;
                ctx.R4 = Memory.Read32(sp010);
                ctx.R5 = Memory.Read32(sp010 + 0x04);
                ctx.R6 = Memory.Read32(sp010 + 0x08);
                x011_1 = Memory.Read32(sp010 + 0x0C);
                Scheduler.Cycles -= SequentialSaving(sp010, 4, false);
                ctx.R13 = sp00F + 0x10;
                Scheduler.Cycles += JumpCycles(x011_1, (x011_1 & 0x01) != 0 ? true : false);
                if ((x011_1 & ~1u) == l005)
                {
                    break;
                }
                switch (x011_1 & ~1u)
                {
                    case 0x020DB528: goto l002;
                    case 0x020DB520: goto l001;
                    case 0x020DB548: goto l003;
                    case 0x020DB54C: goto l004;
                }
                // A return to 0x020DB572, where this epilogue begins, runs the epilogue again on
                // the next frame.
                if ((x011_1 & ~1u) == 0x020DB572)
                {
                    continue;
                }
                if ((x011_1 & ~1u) - 0x020DB4F2 < 0x92)
                {
                    throw JumpError("FUN_020DB4F0", 0x020DB574, x011_1);
                }
                var x007_4 = ctx.R14;
                IndirectJump(ctx, x011_1);
                TailJump(ctx, x007_4, l005);
                break;
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020 | (x011_1 & 0x00000001) << 5), 0xff);
        }
    }
}
