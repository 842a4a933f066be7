/*
 * Four ARM routines, run as C# against a shared RecompContext register file, the emulated Memory
 * and the Scheduler cycle counter. FUN_0201D030 takes an object pointer in R0. When bit 4 of the
 * object's first word is set, it calls FUN_01FF97D0 on the fields at offsets 60, 92 and 108, and
 * has FUN_0201CFEC set bits in those fields from the lists whose heads are stored at offsets 8, 16
 * and 24. It then calls FUN_0201CEB0 with the object and either the pointer stored at 0x021179C8
 * or, when that word is zero, a 432-byte stack area that it stores there for the call.
 * FUN_0201D0C0 increments a word, and FUN_0201D0C8 sets bit 5 of the word at offset 8. Each method
 * charges cycles as it goes, checks for due events at block entries and ends with a return
 * dispatch on the target address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Walks a linked list of records starting at R1. For each 16-bit entry of a record
            /// that has bit 8 set, it sets one bit in the bitmap at R0, and the bit number is the
            /// entry's index within its record. The record layout read here is a count byte at +25,
            /// halfword entries from +26 and a next pointer at +16. R4–R7 are saved on entry and
            /// restored on exit, so callers keep those registers; R1, R2 and R3 are overwritten.
            /// </summary>
            public static void FUN_0201CFEC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201CFEC);
                // The caller's link register with bit 0 cleared is kept so the epilogue can tell a
                // plain return from any other jump through R14.
                uint __entryLR = ctx.R14 & ~1u;
                // When an unwind is being resumed, control jumps straight to the label for the
                // pending resume address and skips the prologue, so the registers in ctx must
                // already hold the state for that point.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201CFF4)) goto L_0201cff4;
                    if (Recomp.TakePendingResume(0x0201CFFC)) goto L_0201cffc;
                    if (Recomp.TakePendingResume(0x0201D01C)) goto L_0201d01c;
                    if (Recomp.TakePendingResume(0x0201D024)) goto L_0201d024;
                    if (Recomp.TakePendingResume(0x0201D02A)) goto L_0201d02a;
                }
                // Cycles are charged before the event check, so a block that crosses
                // Scheduler.NextEvent hands control to HandleEvents before any of its work runs.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CFE0, 3, true);
                Recomp.NoteBlock(ctx, 0x0201CFEC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201CFEC);
                uint __addr_000000_0000 = ctx.R13;
                uint __local_00_0000 = __addr_000000_0000 - 16u;
                // Pushes R4–R7 as a 16-byte block below SP with the lowest register at the lowest
                // address, in the same order the epilogue reloads them; SequentialSaving refunds
                // cycles for the sequential transfers.
                Memory.Write32(__local_00_0000, ctx.R4);
                Memory.Write32(__local_00_0000 + 4, ctx.R5);
                Memory.Write32(__local_00_0000 + 8, ctx.R6);
                Memory.Write32(__local_00_0000 + 12, ctx.R7);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__local_00_0000, 4, true);
                ctx.R13 = __addr_000000_0000 - 16u;
                {
                    // Compares R1 with zero, so a null list head goes straight to the epilogue. C
                    // always ends up set, because every unsigned value is >= 0.
                    uint l001D0044_cs_lhs = ctx.R1;
                    uint l001D0044_cs_rhs = (uint)((ulong)ctx.R1 - (ulong)0u);
                    int l001D0044_cs_result = (int)l001D0044_cs_rhs;
                    ctx.N = l001D0044_cs_result < 0;
                    ctx.Z = l001D0044_cs_rhs == 0;
                    ctx.C = l001D0044_cs_lhs >= 0u;
                    ctx.V = (int)((l001D0044_cs_lhs ^ 0u) & (l001D0044_cs_lhs ^ l001D0044_cs_rhs)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D02A, true);
                    goto L_0201d02a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CFE0, 1, true);
                // R2 holds the constant 1 that is shifted into place for each bit; it is set once,
                // before the outer loop, and the loops never change it.
                ctx.R2 = 1u;

            L_0201cff4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CFE0, 4, true);
                Recomp.NoteBlock(ctx, 0x0201CFF4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201CFF4);
                // Outer loop head, one record per pass: reads the entry count byte at R1+25 and
                // resets the entry index R5 to 0.
                ctx.R3 = Memory.Read8(ctx.R1 + 25);
                ctx.R5 = 0u;
                {
                    uint l001D0074_cs_lhs = ctx.R3;
                    uint l001D0074_cs_rhs = (uint)((ulong)ctx.R3 - (ulong)0u);
                    int l001D0074_cs_result = (int)l001D0074_cs_rhs;
                    ctx.N = l001D0074_cs_result < 0;
                    ctx.Z = l001D0074_cs_rhs == 0;
                    ctx.V = (int)((l001D0074_cs_lhs ^ 0u) & (l001D0074_cs_lhs ^ l001D0074_cs_rhs)) < 0;
                }
                // A signed "less or equal" test against zero, so a record with a count of 0 skips
                // its entries and goes on to the next-pointer load.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D024, true);
                    goto L_0201d024;
                }

            L_0201cffc:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CFE0, 2, true) + CPUTiming.FetchCycles(0x0201D000, 5, true);
                Recomp.NoteBlock(ctx, 0x0201CFFC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201CFFC);
                // Inner loop: entry R5 is the halfword at R1 + 26 + 2*R5; for example, R5 = 3
                // reads R1+32.
                ctx.R3 = ctx.R5 << 1;
                ctx.R3 = (uint)((ulong)ctx.R1 + (ulong)ctx.R3);
                ctx.R4 = Halfword(ctx.R3 + 26);
                ctx.R3 = 1u;
                // The mask is 1<<8 = 0x100, and an entry with that bit clear leaves the bitmap
                // unchanged.
                ctx.R3 <<= 8;
                {
                    uint l001D008C_res = ctx.R3 & ctx.R4;
                    ctx.Z = l001D008C_res == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D01C, true);
                    goto L_0201d01c;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201D000, 9, true);
                // Splits the index into a byte offset and a bit position. R5 = 37 gives R3 = 1, R4
                // = 4 and R6 = 5, so 0x20 is ORed into the word at R0+4. R5 starts at 0 and only
                // grows, so the arithmetic shift acts as a plain divide by 32.
                ctx.R3 = (uint)((int)ctx.R5 >> 5);
                ctx.R6 = 31u;
                ctx.R4 = ctx.R3 << 2;
                ctx.R6 &= ctx.R5;
                {
                    // Copies R2 into R7 by adding zero, so carry can never be set by this step.
                    uint l001D00D0_cs_lhs = ctx.R2;
                    uint l001D00D0_cs_rhs = 0u;
                    ulong l001D00D0_cs_result = (ulong)l001D00D0_cs_lhs + (ulong)l001D00D0_cs_rhs;
                    ctx.C = l001D00D0_cs_result > 4294967295u;
                    ctx.R7 = (uint)l001D00D0_cs_result;
                }
                // Read-modify-write: the other bits of the bitmap word are kept, and setting a bit
                // that is already set changes nothing, so repeated indices across records do no
                // harm.
                ctx.R3 = Word(ctx.R0 + ctx.R4);
                // R6 is at most 31 here, so the shift always stays inside the 32-bit word.
                ctx.R7 = Shifter.LSL(ctx.R7, ctx.R6 & 255u);
                ctx.R3 |= ctx.R7;
                Memory.Write32(ctx.R0 + ctx.R4, ctx.R3);

            L_0201d01c:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D000, 2, true) + CPUTiming.FetchCycles(0x0201D020, 2, true);
                // The count byte is read again on every pass, so the loop bound follows memory
                // rather than the value read at the outer loop head.
                ctx.R3 = Memory.Read8(ctx.R1 + 25);
                ctx.R5 += 1u;
                {
                    uint l001D0090_cs_lhs = ctx.R5;
                    uint l001D0090_cs_rhs = ctx.R3;
                    uint l001D0090_cs_result = (uint)((ulong)l001D0090_cs_lhs - (ulong)l001D0090_cs_rhs);
                    ctx.N = (int)l001D0090_cs_result < 0;
                    ctx.V = (int)((l001D0090_cs_lhs ^ l001D0090_cs_rhs) & (l001D0090_cs_lhs ^ l001D0090_cs_result)) < 0;
                }
                // A signed less-than test, so the loop runs while R5 < count; a count of 5 visits
                // indices 0 to 4.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CFFC, true);
                    goto L_0201cffc;
                }

            L_0201d024:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D020, 3, true);
                // Follows the next pointer at +16: a zero pointer ends the walk, and any other
                // value becomes the record for the next pass.
                ctx.R1 = Word(ctx.R1 + 16);
                {
                    uint l001D009C_cs_lhs = ctx.R1;
                    uint l001D009C_cs_rhs = (uint)((ulong)ctx.R1 - (ulong)0u);
                    ctx.N = (int)l001D009C_cs_rhs < 0;
                    ctx.Z = l001D009C_cs_rhs == 0;
                    ctx.C = l001D009C_cs_lhs >= 0u;
                    ctx.V = (int)((l001D009C_cs_lhs ^ 0u) & (l001D009C_cs_lhs ^ l001D009C_cs_rhs)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CFF4, true);
                    goto L_0201cff4;
                }

            L_0201d02a:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201D020, 2, true);
                // Epilogue: reloads R4–R7 from the block pushed in the prologue and releases its
                // 16 bytes.
                uint __addr_0435_0000 = ctx.R13;
                uint __addr_0437_0000 = __addr_0435_0000;
                ctx.R4 = Memory.Read32(__addr_0437_0000);
                ctx.R5 = Memory.Read32(__addr_0437_0000 + 4);
                ctx.R6 = Memory.Read32(__addr_0437_0000 + 8);
                ctx.R7 = Memory.Read32(__addr_0437_0000 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_0437_0000, 4, false);
                ctx.R13 = __addr_0435_0000 + 16u;
                // Returns through R14. A target equal to the link register captured at entry is a
                // normal return, and a target at one of this method's labels continues there. A
                // target inside this method's address range but at no label throws JumpError. Any
                // other address goes through IndirectJump and then TailJump.
                uint __jtgt_0435_5 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jtgt_0435_5, (__jtgt_0435_5 & 1) != 0);
                if ((__jtgt_0435_5 & ~1u) == __entryLR) goto L_0201d02c;
                switch (__jtgt_0435_5 & ~1u)
                {
                    case 0x0201cff4: goto L_0201cff4;
                    case 0x0201cffc: goto L_0201cffc;
                    case 0x0201d01c: goto L_0201d01c;
                    case 0x0201d024: goto L_0201d024;
                    case 0x0201d02a: goto L_0201d02a;
                }
                if ((__jtgt_0435_5 & ~1u) >= 0x0201cfee && (__jtgt_0435_5 & ~1u) < 0x0201d02e)
                {
                    throw Recomp.JumpError("FUN_0201CFEC", 0x0201D02C, __jtgt_0435_5);
                }
                else
                {
                    uint __tail_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, __jtgt_0435_5);
                    Recomp.TailJump(ctx, __tail_LR, __entryLR);
                }
            L_0201d02c:;
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so an odd address
                // resumes in Thumb state and an even one in ARM state.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (ctx.R14 & 1) << 5, 0xff);
            }

            /// <summary>
            /// Keeps the object pointer in R4 throughout. It pushes R3, R4, R5 and the return
            /// address, then reserves a further 432 bytes of stack that stay in use until one of
            /// its two exits releases them.
            /// </summary>
            public static void FUN_0201D030(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201D030);
                uint __entryLR = ctx.R14 & ~1u;
                // Holds the popped return address so the shared exit label can take the Thumb bit
                // from it.
                uint __exitTarget;
                // The resume points include the instruction after each of the seven calls, so an
                // unwound call can continue at the step that follows it.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201D04C)) goto L_0201d04c;
                    if (Recomp.TakePendingResume(0x0201D058)) goto L_0201d058;
                    if (Recomp.TakePendingResume(0x0201D064)) goto L_0201d064;
                    if (Recomp.TakePendingResume(0x0201D072)) goto L_0201d072;
                    if (Recomp.TakePendingResume(0x0201D080)) goto L_0201d080;
                    if (Recomp.TakePendingResume(0x0201D08E)) goto L_0201d08e;
                    if (Recomp.TakePendingResume(0x0201D096)) goto L_0201d096;
                    if (Recomp.TakePendingResume(0x0201D0A4)) goto L_0201d0a4;
                    if (Recomp.TakePendingResume(0x0201D0A8)) goto L_0201d0a8;
                    if (Recomp.TakePendingResume(0x0201D0B2)) goto L_0201d0b2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D020, 8, true);
                Recomp.NoteBlock(ctx, 0x0201D030);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201D030);
                uint __addr_000000_0000 = ctx.R13;
                uint __local_00_0000 = __addr_000000_0000 - 16u;
                Memory.Write32(__local_00_0000, ctx.R3);
                Memory.Write32(__local_00_0000 + 4, ctx.R4);
                Memory.Write32(__local_00_0000 + 8, ctx.R5);
                // The saved R14 at SP+12 is popped later as the return target rather than read
                // back from ctx.R14.
                Memory.Write32(__local_00_0000 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__local_00_0000, 4, true);
                ctx.R13 = __addr_000000_0000 - 16u;
                // SP now points at the 432-byte area; on the L_0201d0a8 path this address is what
                // gets passed to FUN_0201CEB0 and stored at 0x021179C8.
                ctx.R13 -= 432u;
                ctx.R4 = ctx.R0;
                // Only bit 4 (value 16) of the first word is tested: when it is set the fields are
                // rebuilt, and when it is clear control goes straight to L_0201d096. A first word
                // of 0x31 takes the rebuild path, while 0x21 skips it.
                ctx.R0 = Word(ctx.R4);
                ctx.R5 = 16u;
                ctx.R0 &= ctx.R5;
                {
                    uint l001D0144_res = ctx.R0 - 16u;
                    ctx.Z = l001D0144_res == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D096, true);
                    goto L_0201d096;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D040, 6, true);
                // First call: R0 = 0, R1 = R4+60 and R2 = 32; the next two calls pass 16 for the
                // fields at +92 and +108.
                ctx.R1 = ctx.R4;
                ctx.R0 = 0u;
                {
                    uint l001D014C_cs_lhs = ctx.R1;
                    uint l001D014C_cs_rhs = 60u;
                    uint l001D014C_cs_result = l001D014C_cs_lhs + l001D014C_cs_rhs;
                    ctx.C = l001D014C_cs_result < l001D014C_cs_lhs;
                    ctx.V = (int)((l001D014C_cs_lhs ^ l001D014C_cs_result) & (l001D014C_cs_rhs ^ l001D014C_cs_result)) < 0;
                    ctx.R1 = l001D014C_cs_result;
                }
                ctx.R2 = 32u;
                {
                    uint l001D0154_cs_rhs = (uint)((ulong)ctx.R2 - (ulong)0u);
                    int l001D0154_cs_result = (int)l001D0154_cs_rhs;
                    ctx.N = l001D0154_cs_result < 0;
                    ctx.Z = l001D0154_cs_rhs == 0;
                }
                Scheduler.Cycles += 2L;
                // The return address 0x0201D04D has bit 0 set, marking a Thumb return. If an
                // unwind began inside the call and cannot resume at this point, the method returns
                // at once and passes the unwind outward.
                ctx.R14 = 0x0201d04d;
                Recomp.PushActiveCall(0x0201D04C);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D04C)) return;

            L_0201d04c:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D040, 6, true);
                ctx.R1 = ctx.R4;
                ctx.R0 = 0u;
                ctx.R1 += 92u;
                {
                    // R2 is taken from R5, which was set to 16 before the bit-4 test, so the
                    // earlier call must leave R5 unchanged.
                    uint l001D0170_cs_lhs = ctx.R5;
                    uint l001D0170_cs_rhs = 0u;
                    uint l001D0170_cs_result = (uint)((ulong)l001D0170_cs_lhs + (ulong)l001D0170_cs_rhs);
                    ctx.N = (int)l001D0170_cs_result < 0;
                    ctx.Z = l001D0170_cs_result == 0;
                    ctx.C = l001D0170_cs_result < l001D0170_cs_lhs;
                    ctx.V = (int)((l001D0170_cs_lhs ^ l001D0170_cs_result) & (l001D0170_cs_rhs ^ l001D0170_cs_result)) < 0;
                    ctx.R2 = l001D0170_cs_result;
                }
                Scheduler.Cycles += 2L;
                ctx.R14 = 0x0201d059;
                Recomp.PushActiveCall(0x0201D058);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D058)) return;

            L_0201d058:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D040, 4, true) + CPUTiming.FetchCycles(0x0201D060, 2, true);
                ctx.R1 = ctx.R4;
                ctx.R0 = 0u;
                ctx.R1 += 108u;
                {
                    uint l001D0188_cs_lhs = ctx.R5;
                    uint l001D0188_cs_rhs = 0u;
                    uint l001D0188_cs_result = (uint)((ulong)l001D0188_cs_lhs + (ulong)l001D0188_cs_rhs);
                    ctx.N = (int)l001D0188_cs_result < 0;
                    ctx.Z = l001D0188_cs_result == 0;
                    ctx.C = l001D0188_cs_result < l001D0188_cs_lhs;
                    ctx.V = (int)((l001D0188_cs_lhs ^ l001D0188_cs_result) & (l001D0188_cs_rhs ^ l001D0188_cs_result)) < 0;
                    ctx.R2 = l001D0188_cs_result;
                }
                Scheduler.Cycles += 2L;
                ctx.R14 = 0x0201d065;
                Recomp.PushActiveCall(0x0201D064);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D064)) return;

            L_0201d064:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D060, 3, true);
                // For each of the offsets 8, 16 and 24, a non-zero word is passed as the list head
                // R1 to FUN_0201CFEC, with R0 set to the matching field (+60, +92 or +108), and a
                // zero word skips that call. FUN_0201CFEC restores R4, so the object pointer
                // survives.
                ctx.R1 = Word(ctx.R4 + 8);
                {
                    uint l001D018C_res = ctx.R1;
                    ctx.Z = l001D018C_res == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D072, true);
                    goto L_0201d072;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D060, 4, true);
                ctx.R0 = ctx.R4;
                {
                    uint l001D0194_cs_lhs = ctx.R0;
                    uint l001D0194_cs_rhs = 60u;
                    uint l001D0194_cs_result = l001D0194_cs_lhs + l001D0194_cs_rhs;
                    ctx.N = (int)l001D0194_cs_result < 0;
                    ctx.Z = l001D0194_cs_result == 0;
                    ctx.C = l001D0194_cs_result < l001D0194_cs_lhs;
                    ctx.V = (int)((l001D0194_cs_lhs ^ l001D0194_cs_result) & (l001D0194_cs_rhs ^ l001D0194_cs_result)) < 0;
                    ctx.R0 = l001D0194_cs_result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CFEC, true);
                ctx.R14 = 0x0201d073;
                Recomp.PushActiveCall(0x0201D072);
                Funcs.FUN_0201CFEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D072)) return;

            L_0201d072:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D060, 3, true);
                ctx.R1 = Word(ctx.R4 + 16);
                {
                    uint l001D01C8_res = ctx.R1;
                    ctx.Z = l001D01C8_res == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D080, true);
                    goto L_0201d080;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D060, 4, true);
                ctx.R0 = ctx.R4;
                {
                    uint l001D01D0_cs_lhs = ctx.R0;
                    uint l001D01D0_cs_rhs = 92u;
                    uint l001D01D0_cs_result = l001D01D0_cs_lhs + l001D01D0_cs_rhs;
                    ctx.N = (int)l001D01D0_cs_result < 0;
                    ctx.Z = l001D01D0_cs_result == 0;
                    ctx.C = l001D01D0_cs_result < l001D01D0_cs_lhs;
                    ctx.V = (int)((l001D01D0_cs_lhs ^ l001D01D0_cs_result) & (l001D01D0_cs_rhs ^ l001D01D0_cs_result)) < 0;
                    ctx.R0 = l001D01D0_cs_result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CFEC, true);
                ctx.R14 = 0x0201d081;
                Recomp.PushActiveCall(0x0201D080);
                Funcs.FUN_0201CFEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D080)) return;

            L_0201d080:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D080, 3, true);
                ctx.R1 = Word(ctx.R4 + 24);
                {
                    uint l001D0200_res = ctx.R1;
                    ctx.Z = l001D0200_res == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D08E, true);
                    goto L_0201d08e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D080, 4, true);
                ctx.R0 = ctx.R4;
                {
                    uint l001D0208_cs_lhs = ctx.R0;
                    uint l001D0208_cs_rhs = 108u;
                    uint l001D0208_cs_result = l001D0208_cs_lhs + l001D0208_cs_rhs;
                    ctx.N = (int)l001D0208_cs_result < 0;
                    ctx.Z = l001D0208_cs_result == 0;
                    ctx.C = l001D0208_cs_result < l001D0208_cs_lhs;
                    ctx.V = (int)((l001D0208_cs_lhs ^ l001D0208_cs_result) & (l001D0208_cs_rhs ^ l001D0208_cs_result)) < 0;
                    ctx.R0 = l001D0208_cs_result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CFEC, true);
                ctx.R14 = 0x0201d08f;
                Recomp.PushActiveCall(0x0201D08E);
                Funcs.FUN_0201CFEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D08E)) return;

            L_0201d08e:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D080, 4, true);
                // Clears bit 4 of the first word and keeps the other bits; 0x31 becomes 0x21, so a
                // later call with the bit still clear skips the rebuild.
                ctx.R1 = Word(ctx.R4);
                ctx.R0 = 16u;
                ctx.R1 &= ~ctx.R0;
                Memory.Write32(ctx.R4, ctx.R1);

            L_0201d096:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D080, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201D0BC);
                // The fixed word at 0x021179C8 holds a pointer that is passed to FUN_0201CEB0 as
                // R0. A zero value means none is installed, and control takes the L_0201d0a8 path.
                ctx.R5 = 0x021179C8u;
                ctx.R0 = Word(ctx.R5);
                {
                    uint l001D024C_res = ctx.R0;
                    ctx.Z = l001D024C_res == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D0A8, true);
                    goto L_0201d0a8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D080, 1, true) + CPUTiming.FetchCycles(0x0201D0A0, 2, true);
                {
                    // With a pointer installed, R0 keeps the loaded value and R1 becomes the
                    // object pointer; adding zero also sets the flags from it.
                    uint l001D0254_cs_lhs = ctx.R4;
                    uint l001D0254_cs_rhs = 0u;
                    uint l001D0254_cs_result = l001D0254_cs_lhs + l001D0254_cs_rhs;
                    ctx.N = (int)l001D0254_cs_result < 0;
                    ctx.Z = l001D0254_cs_result == 0;
                    ctx.C = l001D0254_cs_result < l001D0254_cs_lhs;
                    ctx.V = (int)((l001D0254_cs_lhs ^ l001D0254_cs_result) & (l001D0254_cs_rhs ^ l001D0254_cs_result)) < 0;
                    ctx.R1 = l001D0254_cs_result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CEB0, true);
                ctx.R14 = 0x0201d0a5;
                Recomp.PushActiveCall(0x0201D0A4);
                Funcs.FUN_0201CEB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D0A4)) return;

            L_0201d0a4:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201D0A0, 2, true);
                // Releases the 432-byte area and pops R3–R5 and the saved return address. The
                // switch lists this method's labels that may be return targets, and the range
                // check covers this method's own code.
                ctx.R13 += 432u;
                uint __addr_0708_0000 = ctx.R13;
                uint __addr_0710_0000 = __addr_0708_0000;
                ctx.R3 = Memory.Read32(__addr_0710_0000);
                ctx.R4 = Memory.Read32(__addr_0710_0000 + 4);
                ctx.R5 = Memory.Read32(__addr_0710_0000 + 8);
                uint __tailtgt_0708_16 = Memory.Read32(__addr_0710_0000 + 12);
                __exitTarget = __tailtgt_0708_16;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_0710_0000, 4, false);
                ctx.R13 = __addr_0708_0000 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__tailtgt_0708_16, (__tailtgt_0708_16 & 1) != 0);
                if ((__tailtgt_0708_16 & ~1u) == __entryLR) goto L_0201d0b8;
                switch (__tailtgt_0708_16 & ~1u)
                {
                    case 0x0201d072: goto L_0201d072;
                    case 0x0201d080: goto L_0201d080;
                    case 0x0201d08e: goto L_0201d08e;
                    case 0x0201d096: goto L_0201d096;
                    case 0x0201d0a8: goto L_0201d0a8;
                }
                if ((__tailtgt_0708_16 & ~1u) >= 0x0201d032 && (__tailtgt_0708_16 & ~1u) < 0x0201d0c0)
                {
                    throw Recomp.JumpError("FUN_0201D030", 0x0201D0A6, __tailtgt_0708_16);
                }
                else
                {
                    uint __tail_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, __tailtgt_0708_16);
                    Recomp.TailJump(ctx, __tail_LR, __entryLR);
                }
            L_0201d0b8:;
                // Takes the T bit from bit 0 of the popped return address, as in FUN_0201CFEC's
                // exit.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (__exitTarget & 1) << 5, 0xff);
                return;

            L_0201d0a8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D0A0, 5, true);
                // With no pointer installed, the stack area at SP is stored in the word at R5
                // (0x021179C8) for the length of the call, with R0 = SP and R1 = the object.
                ctx.R0 = ctx.R13;
                {
                    uint l001D0270_cs_lhs = ctx.R4;
                    uint l001D0270_cs_rhs = 0u;
                    uint l001D0270_cs_result = l001D0270_cs_lhs + l001D0270_cs_rhs;
                    ctx.N = (int)l001D0270_cs_result < 0;
                    ctx.Z = l001D0270_cs_result == 0;
                    ctx.C = l001D0270_cs_result < l001D0270_cs_lhs;
                    ctx.V = (int)((l001D0270_cs_lhs ^ l001D0270_cs_result) & (l001D0270_cs_rhs ^ l001D0270_cs_result)) < 0;
                    ctx.R1 = l001D0270_cs_result;
                }
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CEB0, true);
                ctx.R14 = 0x0201d0b3;
                Recomp.PushActiveCall(0x0201D0B2);
                Funcs.FUN_0201CEB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D0B2)) return;

            L_0201d0b2:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201D0A0, 4, true);
                {
                    // Writes 0 back to the word at R5 after the call, so the stack area's address
                    // is not left there once the frame is freed. This relies on R5 still holding
                    // 0x021179C8 after FUN_0201CEB0 returns.
                    uint l001D0288_res = 0u;
                    ctx.N = (int)l001D0288_res < 0;
                    ctx.Z = l001D0288_res == 0;
                    ctx.R0 = l001D0288_res;
                }
                Memory.Write32(ctx.R5, ctx.R0);
                // The same epilogue as after L_0201d0a4, with its own address reported to
                // JumpError.
                ctx.R13 += 432u;
                uint __addr_0737_0000 = ctx.R13;
                uint __addr_0739_0000 = __addr_0737_0000;
                ctx.R3 = Memory.Read32(__addr_0739_0000);
                ctx.R4 = Memory.Read32(__addr_0739_0000 + 4);
                ctx.R5 = Memory.Read32(__addr_0739_0000 + 8);
                uint __tailtgt_0737_16 = Memory.Read32(__addr_0739_0000 + 12);
                __exitTarget = __tailtgt_0737_16;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_0739_0000, 4, false);
                ctx.R13 = __addr_0737_0000 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__tailtgt_0737_16, (__tailtgt_0737_16 & 1) != 0);
                if ((__tailtgt_0737_16 & ~1u) == __entryLR) goto L_0201d0b8;
                switch (__tailtgt_0737_16 & ~1u)
                {
                    case 0x0201d072: goto L_0201d072;
                    case 0x0201d080: goto L_0201d080;
                    case 0x0201d08e: goto L_0201d08e;
                    case 0x0201d096: goto L_0201d096;
                    case 0x0201d0a8: goto L_0201d0a8;
                }
                if ((__tailtgt_0737_16 & ~1u) >= 0x0201d032 && (__tailtgt_0737_16 & ~1u) < 0x0201d0c0)
                {
                    throw Recomp.JumpError("FUN_0201D030", 0x0201D0B8, __tailtgt_0737_16);
                }
                else
                {
                    uint __tail_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, __tailtgt_0737_16);
                    Recomp.TailJump(ctx, __tail_LR, __entryLR);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (__tailtgt_0737_16 & 1) << 5, 0xff);
            }

            /// <summary>
            /// Adds 1 to the 32-bit word at R0 and stores it back, so 0xFFFFFFFF wraps to 0 and
            /// sets C. R1 is left holding the new value, with the flags set from the addition.
            /// </summary>
            public static void FUN_0201D0C0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201D0C0);
                uint __entryLR = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D0C0, 4, true);
                Recomp.NoteBlock(ctx, 0x0201D0C0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201D0C0);
                ctx.R1 = Word(ctx.R0);
                {
                    uint l001D00D4_cs_lhs = ctx.R1;
                    uint l001D00D4_cs_rhs = 1u;
                    uint l001D00D4_cs_result = (uint)((ulong)l001D00D4_cs_lhs + (ulong)l001D00D4_cs_rhs);
                    ctx.N = (int)l001D00D4_cs_result < 0;
                    ctx.Z = l001D00D4_cs_result == 0;
                    ctx.C = l001D00D4_cs_result < l001D00D4_cs_lhs;
                    ctx.V = (int)((l001D00D4_cs_lhs ^ l001D00D4_cs_result) & (l001D00D4_cs_rhs ^ l001D00D4_cs_result)) < 0;
                    ctx.R1 = l001D00D4_cs_result;
                }
                Memory.Write32(ctx.R0, ctx.R1);
                // Returns through R14 as the other methods do, with no label switch, since this
                // method has no internal labels.
                uint __jtgt_046C_5 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jtgt_046C_5, (__jtgt_046C_5 & 1) != 0);
                if ((__jtgt_046C_5 & ~1u) == __entryLR) goto L_0201d0c6;
                if ((__jtgt_046C_5 & ~1u) >= 0x0201d0c2 && (__jtgt_046C_5 & ~1u) < 0x0201d0c8)
                {
                    throw Recomp.JumpError("FUN_0201D0C0", 0x0201D0C6, __jtgt_046C_5);
                }
                else
                {
                    uint __tail_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, __jtgt_046C_5);
                    Recomp.TailJump(ctx, __tail_LR, __entryLR);
                }
            L_0201d0c6:;
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (ctx.R14 & 1) << 5, 0xff);
            }

            /// <summary>
            /// Sets bit 5 (0x20) of the word at R0+8 and keeps its other bits; 0x05 becomes 0x25,
            /// and a word that already has the bit is unchanged. R1 ends up holding the new value
            /// and R2 the old one.
            /// </summary>
            public static void FUN_0201D0C8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201D0C8);
                uint __entryLR = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D0C0, 5, true);
                Recomp.NoteBlock(ctx, 0x0201D0C8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201D0C8);
                ctx.R2 = Word(ctx.R0 + 8);
                ctx.R1 = 32u;
                {
                    uint l001D00E0_res = ctx.R1 | ctx.R2;
                    ctx.N = (int)l001D00E0_res < 0;
                    ctx.Z = l001D00E0_res == 0;
                    ctx.R1 = l001D00E0_res;
                }
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                // Return dispatch as in FUN_0201D0C0: a normal return when the target matches the
                // entry link register, otherwise an error or an indirect tail jump.
                uint __jtgt_0B34_5 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jtgt_0B34_5, (__jtgt_0B34_5 & 1) != 0);
                if ((__jtgt_0B34_5 & ~1u) == __entryLR) goto L_0201d0d0;
                if ((__jtgt_0B34_5 & ~1u) >= 0x0201d0ca && (__jtgt_0B34_5 & ~1u) < 0x0201d0d2)
                {
                    throw Recomp.JumpError("FUN_0201D0C8", 0x0201D0D0, __jtgt_0B34_5);
                }
                else
                {
                    uint __tail_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, __jtgt_0B34_5);
                    Recomp.TailJump(ctx, __tail_LR, __entryLR);
                }
            L_0201d0d0:;
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (ctx.R14 & 1) << 5, 0xff);
            }
        }
    }
}
