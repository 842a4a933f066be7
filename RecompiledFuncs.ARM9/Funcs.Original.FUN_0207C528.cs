/*
 * Runs one Thumb routine against the context's registers and emulated memory, charging Scheduler
 * cycles as it goes and letting Recomp.HandleEvents run at block starts. It pushes r1–r7 and r14,
 * sets two 12-word tables at 0x021A4888 and 0x021A48B8 to -1 and 0, and then lets the result of
 * FUN_02078DD4 choose between two paths. When that result is zero, it fills 48-byte entries from
 * the byte list at 0x0219F7F4, up to a count returned by FUN_02078D20; the entry base comes from
 * FUN_0206BF14. When the result is nonzero, it packs up to four byte pairs from 0x0219F7F4 and
 * 0x0219F804 into the tables, two slots per pair, and fills entries for them. Both paths end by
 * writing fields of a 48-byte record reached through the word at 0x0219E200 and by calling
 * FUN_02078AD8, FUN_0207B5E0 and FUN_0206A638. The labels can also be entered through Recomp's
 * pending-resume and unwinding calls, or through the return-address switch at the end.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and returns with ctx.R0 set to 250. The frame holds the
        /// incoming r0 at [sp], a scratch word at [sp+4] and the FUN_02078DD4 result at [sp+8],
        /// which are the slots r1, r2 and r3 were pushed into. The final pop therefore leaves r1
        /// and r3 holding the incoming r0 and that result, and r2 holding the last scratch value or
        /// its saved entry value.
        /// </summary>
        public static void FUN_0207C528(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207C528u);
            // Bit 0 of the caller's return address is cleared so that the check at the end can
            // tell a plain return from one whose stacked return address was changed.
            var __addr_0207C528 = ctx.R14 & ~1u;
            // A pending resume skips the prologue. Each address is offered to
            // Recomp.TakePendingResume in order, and the first one that returns true picks the
            // label to jump into, so the registers and stack frame are used as the context already
            // holds them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207C53Cu))
                {
                    goto __resume_0207C53C;
                }
                if (Recomp.TakePendingResume(0x0207C54Cu))
                {
                    goto __resume_0207C54C;
                }
                if (Recomp.TakePendingResume(0x0207C556u))
                {
                    goto __resume_0207C556;
                }
                if (Recomp.TakePendingResume(0x0207C57Cu))
                {
                    goto __resume_0207C57C;
                }
                if (Recomp.TakePendingResume(0x0207C588u))
                {
                    goto __resume_0207C588;
                }
                if (Recomp.TakePendingResume(0x0207C592u))
                {
                    goto __resume_0207C592;
                }
                if (Recomp.TakePendingResume(0x0207C59Au))
                {
                    goto __resume_0207C59A;
                }
                if (Recomp.TakePendingResume(0x0207C5BEu))
                {
                    goto __resume_0207C5BE;
                }
                if (Recomp.TakePendingResume(0x0207C5C0u))
                {
                    goto __resume_0207C5C0;
                }
                if (Recomp.TakePendingResume(0x0207C5CAu))
                {
                    goto __resume_0207C5CA;
                }
                if (Recomp.TakePendingResume(0x0207C5D2u))
                {
                    goto __resume_0207C5D2;
                }
                if (Recomp.TakePendingResume(0x0207C5DEu))
                {
                    goto __resume_0207C5DE;
                }
                if (Recomp.TakePendingResume(0x0207C5EEu))
                {
                    goto __resume_0207C5EE;
                }
                if (Recomp.TakePendingResume(0x0207C5FCu))
                {
                    goto __resume_0207C5FC;
                }
                if (Recomp.TakePendingResume(0x0207C612u))
                {
                    goto __resume_0207C612;
                }
                if (Recomp.TakePendingResume(0x0207C614u))
                {
                    goto __resume_0207C614;
                }
                if (Recomp.TakePendingResume(0x0207C63Eu))
                {
                    goto __resume_0207C63E;
                }
                if (Recomp.TakePendingResume(0x0207C64Au))
                {
                    goto __resume_0207C64A;
                }
                if (Recomp.TakePendingResume(0x0207C664u))
                {
                    goto __resume_0207C664;
                }
                if (Recomp.TakePendingResume(0x0207C678u))
                {
                    goto __resume_0207C678;
                }
                if (Recomp.TakePendingResume(0x0207C690u))
                {
                    goto __resume_0207C690;
                }
                if (Recomp.TakePendingResume(0x0207C69Au))
                {
                    goto __resume_0207C69A;
                }
                if (Recomp.TakePendingResume(0x0207C6B4u))
                {
                    goto __resume_0207C6B4;
                }
                if (Recomp.TakePendingResume(0x0207C6BCu))
                {
                    goto __resume_0207C6BC;
                }
                if (Recomp.TakePendingResume(0x0207C6C0u))
                {
                    goto __resume_0207C6C0;
                }
                if (Recomp.TakePendingResume(0x0207C6C2u))
                {
                    goto __resume_0207C6C2;
                }
                if (Recomp.TakePendingResume(0x0207C6C6u))
                {
                    goto __resume_0207C6C6;
                }
                if (Recomp.TakePendingResume(0x0207C6CEu))
                {
                    goto __resume_0207C6CE;
                }
                if (Recomp.TakePendingResume(0x0207C722u))
                {
                    goto __resume_0207C722;
                }
                if (Recomp.TakePendingResume(0x0207C732u))
                {
                    goto __resume_0207C732;
                }
            }
            // Fetch cycles are charged through CPUTiming.FetchCycles, keyed by 32-byte-aligned
            // addresses with a count for each run.
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C520), 10, true);
            // NoteBlock records the block address, and once Scheduler.Cycles has reached
            // Scheduler.NextEvent, Recomp.HandleEvents runs before the block continues.
            Recomp.NoteBlock(ctx, 0x0207C528u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207C528u);
            var __r13_0207C528 = ctx.R13;
            // The eight registers are stored in ascending order from sp-0x20, with r1 lowest and
            // r14 highest. The stack pointer is lowered only after all the writes, so the stores
            // use the old value.
            var __packedAddr_0207C528 = __r13_0207C528 - 0x20u;
            Memory.Write32(__packedAddr_0207C528, ctx.R1);
            Memory.Write32(__packedAddr_0207C528 + 4u, ctx.R2);
            Memory.Write32(__packedAddr_0207C528 + 8u, ctx.R3);
            Memory.Write32(__packedAddr_0207C528 + 12u, ctx.R4);
            Memory.Write32(__packedAddr_0207C528 + 16u, ctx.R5);
            Memory.Write32(__packedAddr_0207C528 + 20u, ctx.R6);
            Memory.Write32(__packedAddr_0207C528 + 24u, ctx.R7);
            Memory.Write32(__packedAddr_0207C528 + 28u, ctx.R14);
            // The charge for the eight consecutive word stores is reduced by the amount
            // CPUTiming.SequentialSaving returns.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__packedAddr_0207C528,  8, true);
            ctx.R13 = __r13_0207C528 - 0x20u;
            // Each PC-relative constant load is charged a word read at its literal address before
            // the constant is placed in the register.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C73Cu);
            ctx.R5 = 0x021A47F0u; // r5 = 35276784
            // The incoming argument overwrites the saved-r1 slot at [sp]. Near the end it is read
            // back as an index into the byte table at 0x020EF9AC, and after the pop it is what r1
            // holds.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R3 = 0x00000000u; // r3 = 0
            ctx.R0 = 0x00000002u; // r0 = 2
            // The word at 0x021A485C is set to 2 before any call. Every later record address is
            // the word at 0x0219E200 plus this value times 48, read back from memory each time it
            // is needed.
            Memory.Write32((ctx.R5 + 0x6Cu), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C740u);
            ctx.R7 = 0x021A4888u; // r7 = 35276936
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C744u);
            ctx.R0 = 0x021A48B8u; // r0 = 35276984
            // With r3 = 0 this gives r1 = 0xFFFFFFFF (-1), the fill value for the first table. r4
            // = 0 fills the second table and also starts the later counters at zero.
            ctx.R1 = ((ctx.R3 - 0x00000001u) & 0xFFFFFFFFu); // r1 = r3 - 1
            ctx.R4 = ctx.R3;
        // Clears the tables in 12 passes. r3 runs from 0 to 11 and the offset r3<<2 from 0 to 44,
        // so 0x021A4888..0x021A48B4 get -1 and 0x021A48B8..0x021A48E4 get 0; the first table ends
        // at 0x021A48B7, just below the second.
        __resume_0207C53C:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C520), 2, true) + CPUTiming.FetchCycles((0x0207C540), 4, true);
            Recomp.NoteBlock(ctx, 0x0207C53Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207C53Cu);
            ctx.R2 = ((ctx.R3 << 0x02) & 0xFFFFFFFFu); // r2 = r3 << 2
            ctx.R3 = ((ctx.R3 + 0x00000001u) & 0xFFFFFFFFu); // r3 = r3 + 1
            Memory.Write32((ctx.R7 + ctx.R2), ctx.R1);
            Memory.Write32((ctx.R0 + ctx.R2), ctx.R4);
            // Signed compare of r3 with 12; the branch loops while N != V, which means r3 < 12. On
            // the twelfth pass r3 = 12 gives a result of 0 with N and V both clear, so the loop
            // exits.
            var __shortVal0207C53C = ((ctx.R3 - 0x0000000Cu) & 0xFFFFFFFFu);
            ctx.N = (int)__shortVal0207C53C < 0;
            ctx.Z = __shortVal0207C53C == 0;
            ctx.C = ctx.R3 >= 0x0000000Cu;
            ctx.V = (int)((ctx.R3 ^ 0x0000000Cu) & (ctx.R3 ^ __shortVal0207C53C)) < 0;
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C53Cu, true);
                goto __resume_0207C53C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C540), 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02078DD4u, true);
            // r14 is set to the return point with bit 0 set, as a Thumb call leaves it, and the
            // call is bracketed by Recomp.PushActiveCall and Recomp.PopActiveCall.
            ctx.R14 = 0x0207C54Du;
            Recomp.PushActiveCall(0x0207C54Cu);
            RecompiledFuncs.ARM9.Funcs.FUN_02078DD4(ctx);
            Recomp.PopActiveCall();
            // If Recomp is unwinding after the call and TryResumeAt turns down this return point,
            // the method returns at once without running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C54Cu)) return;
        __resume_0207C54C:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C540), 3, true);
            // FUN_02078DD4's result is kept at [sp+8], the saved-r3 slot, and picks the path. A
            // nonzero result goes to the pair-packing code at 0x0207C5CA; zero falls through to
            // the FUN_02078D20 path.
            Memory.Write32((ctx.R13 + 0x00000008u), ctx.R0);
            uint __shiftDest0207C54C;
            __shiftDest0207C54C = ctx.R0;
            uint __cmp0207C54C;
            __cmp0207C54C = 0x00000000u;
            var __shortVal0207C54C = (__shiftDest0207C54C - __cmp0207C54C) & 0xFFFFFFFFu;
            ctx.N = (int)__shortVal0207C54C < 0;
            ctx.Z = __shortVal0207C54C == 0;
            ctx.C = __shiftDest0207C54C >= __cmp0207C54C;
            ctx.V = (int)((__shiftDest0207C54C ^ __cmp0207C54C) & (__shiftDest0207C54C ^ __shortVal0207C54C)) < 0;
            if (ctx.Z != true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C5CAu, true);
                goto __resume_0207C5CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C540), 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02078D20u, true);
            ctx.R14 = 0x0207C557u;
            Recomp.PushActiveCall(0x0207C556u);
            // On this path r0 is 0 when FUN_02078D20 is called.
            RecompiledFuncs.ARM9.Funcs.FUN_02078D20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C556u)) return;
        __resume_0207C556:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C540), 5, true) + CPUTiming.FetchCycles((0x0207C560), 14, true);
            // FUN_02078D20's result becomes the entry count. It is stored at 0x021A4870 and bounds
            // the first fill loop, which rereads it from there on each pass.
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C748u);
            ctx.R0 = 0x021A4870u; // r0 = 35276912
            ctx.R1 = Loads.Word(ctx.R5 + 0x6Cu);
            Memory.Write32(ctx.R0, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C74Cu);
            ctx.R0 = 0x0219E200u; // r0 = 35250688
            ctx.R6 = 0x00000014u; // r6 = 20
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R0 = 0x00000030u; // r0 = 48
            // The record address is the word at 0x0219E200 plus [0x021A485C]*48. With the 2
            // written at entry, that is base + 96, and it is passed to FUN_0206BF14 in r0.
            ctx.R0 = ((ctx.R1 * ctx.R0) & 0xFFFFFFFFu); // r0 = r1 * r0
            ctx.R0 = ((ctx.R3 + ctx.R0) & 0xFFFFFFFFu); // r0 = r3 + r0
            // [sp+8] is zero on this path, so r6 = 0 and r3 = 0x020EFD50. r2 then loads the word
            // at 0x020EFD50 + count*4; for example, a count of 3 reads 0x020EFD5C.
            ctx.R3 = Loads.Word(ctx.R13 + 0x00000008u);
            ctx.R2 = ((ctx.R2 << 0x02) & 0xFFFFFFFFu); // r2 = r2 << 2
            ctx.R6 = ((ctx.R3 * ctx.R6) & 0xFFFFFFFFu); // r6 = r3 * r6
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C750u);
            ctx.R3 = 0x020EFD50u; // r3 = 34536784
            ctx.R1 = 0x00000001u; // r1 = 1
            var __shortVal0207C576 = ((ctx.R3 + ctx.R6) & 0xFFFFFFFFu);
            ctx.N = (int)__shortVal0207C576 < 0;
            ctx.Z = __shortVal0207C576 == 0;
            // The add sets flags as ADDS does: carry when the unsigned sum wraps below r3, and
            // overflow when both operands share a sign that the result lacks.
            ctx.C = __shortVal0207C576 < ctx.R3;
            ctx.V = (int)((ctx.R3 ^ __shortVal0207C576) & (ctx.R6 ^ __shortVal0207C576)) < 0;
            ctx.R3 = __shortVal0207C576;
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
            ctx.R14 = 0x0207C57Du;
            Recomp.PushActiveCall(0x0207C57Cu);
            // FUN_0206BF14 receives r0 = record address, r1 = 1, r2 = the loaded word and r3 = the
            // row address. Its result in r0 is the base of the 48-byte entries filled below.
            RecompiledFuncs.ARM9.Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C57Cu)) return;
        __resume_0207C57C:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C560), 2, true) + CPUTiming.FetchCycles((0x0207C580), 4, true);
            // r3 keeps that base and r7 becomes -1 as the empty marker. r5 is replaced by the mode
            // byte at 0x021A47F1, so the loop reloads 0x021A4888 and 0x021A48B8 itself, and later
            // code reloads 0x021A47F0.
            ctx.R7 = 0x00000000u; // r7 = 0
            ctx.R3 = ctx.R0;
            ctx.R5 = Memory.Read8(ctx.R5 + 0x00000001u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C754u);
            ctx.R2 = 0x0219F7F4u; // r2 = 35256308
            ctx.R7 = ~ctx.R7; // r7 = ~r7 (MVN)
            // Jumps straight to the loop test, so a count of zero or less touches no entry.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C5C0u, true);
            goto __resume_0207C5C0;
        // First fill loop over r4 = 0 .. count-1. Each sign-extended byte of the list at
        // 0x0219F7F4 is skipped when it is -1. Otherwise it is recorded when it is below 32 as a
        // signed value, or when the mode byte in r5 equals 2.
        __resume_0207C588:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C580), 3, true);
            Recomp.NoteBlock(ctx, 0x0207C588u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207C588u);
            // Signed byte read: 0xFF becomes 0xFFFFFFFF and matches r7. Bytes 0x80..0xFE become
            // negative, so they pass the signed below-32 test.
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
            var __shortVal0207C58C = ((ctx.R6 - ctx.R7) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C58C == 0;
            // An equal value falls into the next label, whose repeated test sends it to the
            // increment. Unequal values go on to the signed compare with 32.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C592u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C580), 2, true);
                uint __shiftDest0207C590;
                __shiftDest0207C590 = ctx.R6;
                uint __cmp0207C590;
                __cmp0207C590 = 0x00000020u;
                var __shortVal0207C590 = (__shiftDest0207C590 - __cmp0207C590) & 0xFFFFFFFFu;
                ctx.N = (int)__shortVal0207C590 < 0;
                ctx.V = (int)((__shiftDest0207C590 ^ __cmp0207C590) & (__shiftDest0207C590 ^ __shortVal0207C590)) < 0;
                // N != V means signed less-than. r6 = 5 gives -27 with N set and V clear, so it
                // jumps to the recording block; r6 = 40 gives 8 and falls through.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C59Au, true);
                    goto __resume_0207C59A;
                }
            }
        // Reached for -1, which is skipped, and for values of 32 or more, which are recorded only
        // when the mode byte is exactly 2.
        __resume_0207C592:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C580), 2, true);
            var __shortVal0207C592 = ((ctx.R6 - ctx.R7) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C592 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C5BEu, true);
                goto __resume_0207C5BE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C580), 2, true);
            uint __shiftDest0207C596;
            __shiftDest0207C596 = ctx.R5;
            uint __cmp0207C596;
            __cmp0207C596 = 0x00000002u;
            var __shortVal0207C596 = (__shiftDest0207C596 - __cmp0207C596) & 0xFFFFFFFFu;
            ctx.Z = __shortVal0207C596 == 0;
            if (ctx.Z != true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C5BEu, true);
                goto __resume_0207C5BE;
            }
        // Records list item r4 into entry r4, at base + r4*48; r4 = 2 gives base + 96. The entry's
        // +0x20 field takes byte 13 of the item's 112-byte record at 0x021A0BCC, and its +0x24
        // field takes the item itself.
        __resume_0207C59A:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C580), 3, true) + CPUTiming.FetchCycles((0x0207C5A0), 15, true);
            ctx.R0 = 0x00000030u; // r0 = 48
            ctx.R0 = ((ctx.R4 * ctx.R0) & 0xFFFFFFFFu); // r0 = r4 * r0
            ctx.R1 = ((ctx.R3 + ctx.R0) & 0xFFFFFFFFu); // r1 = r3 + r0
            ctx.R0 = 0x00000070u; // r0 = 112
            ctx.R0 = ((ctx.R6 * ctx.R0) & 0xFFFFFFFFu); // r0 = r6 * r0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C758u);
            ctx.R6 = 0x021A0BCCu; // r6 = 35261388
            ctx.R0 = ((ctx.R6 + ctx.R0) & 0xFFFFFFFFu); // r0 = r6 + r0
            // For item 3 this reads 0x021A0BCC + 336 + 13.
            ctx.R0 = Memory.Read8(ctx.R0 + 0x0000000Du);
            Memory.Write32((ctx.R1 + 0x00000020u), ctx.R0);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
            Memory.Write32((ctx.R1 + 0x00000024u), ctx.R0);
            // The item is read again from memory and copied into slot r4 of the first table, with
            // 1 in the same slot of the second, replacing the -1 and 0 set at entry.
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C740u);
            ctx.R1 = 0x021A4888u; // r1 = 35276936
            ctx.R0 = ((ctx.R4 << 0x02) & 0xFFFFFFFFu); // r0 = r4 << 2
            Memory.Write32((ctx.R1 + ctx.R0), ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C744u);
            ctx.R1 = 0x021A48B8u; // r1 = 35276984
            ctx.R6 = 0x00000001u; // r6 = 1
            Memory.Write32((ctx.R1 + ctx.R0), ctx.R6);
        __resume_0207C5BE:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5A0), 1, true);
            ctx.R4 = ((ctx.R4 + 0x00000001u) & 0xFFFFFFFFu); // r4 = r4 + 1
        // The loop test rereads the count from 0x021A4870 on each pass and continues while r4 <
        // count as signed values.
        __resume_0207C5C0:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5C0), 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C748u);
            ctx.R0 = 0x021A4870u; // r0 = 35276912
            ctx.R0 = Loads.Word(ctx.R0);
            var __shortVal0207C5C4 = ((ctx.R4 - ctx.R0) & 0xFFFFFFFFu);
            ctx.N = (int)__shortVal0207C5C4 < 0;
            ctx.C = ctx.R4 >= ctx.R0;
            ctx.V = (int)((ctx.R4 ^ ctx.R0) & (ctx.R4 ^ __shortVal0207C5C4)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C588u, true);
                goto __resume_0207C588;
            }
            // This path ends the loop and jumps past the pair-packing and entry loops to the
            // shared tail at 0x0207C6C6.
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5C0), 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C6C6u, true);
            goto __resume_0207C6C6;
        // Pair path, reached from the test after FUN_02078DD4 with r4 still 0. r0 takes the mode
        // byte from 0x021A47F1 and r5 becomes -1 as the empty marker. r1 indexes pairs 0..3, while
        // r4 counts the pairs kept.
        __resume_0207C5CA:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5C0), 4, true);
            ctx.R0 = Memory.Read8(ctx.R5 + 0x00000001u);
            ctx.R5 = 0x00000000u; // r5 = 0
            ctx.R1 = ctx.R4;
            ctx.R5 = ~ctx.R5; // r5 = ~r5 (MVN)
        // Each pair is the signed byte r2 from 0x0219F7F4 and r3 from 0x0219F804 at index r1. A
        // first value other than -1 and below 32 keeps the pair at once; -1 or 32 and above sends
        // it to the check on the second value.
        __resume_0207C5D2:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5C0), 4, true);
            Recomp.NoteBlock(ctx, 0x0207C5D2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207C5D2u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C754u);
            ctx.R2 = 0x0219F7F4u; // r2 = 35256308
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            var __shortVal0207C5D6 = ((ctx.R2 - ctx.R5) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C5D6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C5DEu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5C0), 2, true);
                uint __shiftDest0207C5DA;
                __shiftDest0207C5DA = ctx.R2;
                uint __cmp0207C5DA;
                __cmp0207C5DA = 0x00000020u;
                var __shortVal0207C5DA = (__shiftDest0207C5DA - __cmp0207C5DA) & 0xFFFFFFFFu;
                ctx.N = (int)__shortVal0207C5DA < 0;
                ctx.V = (int)((__shiftDest0207C5DA ^ __cmp0207C5DA) & (__shiftDest0207C5DA ^ __shortVal0207C5DA)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C5EEu, true);
                    goto __resume_0207C5EE;
                }
            }
        // A second value other than -1 keeps the pair. When the second value is -1, the pair is
        // dropped if the first is also -1, or if the first is 32 or more and the mode byte is not
        // 2.
        __resume_0207C5DE:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5C0), 1, true) + CPUTiming.FetchCycles((0x0207C5E0), 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C75Cu);
            ctx.R3 = 0x0219F804u; // r3 = 35256324
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R1);
            var __shortVal0207C5E2 = ((ctx.R3 - ctx.R5) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C5E2 == 0;
            if (ctx.Z != true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C5EEu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5E0), 2, true);
                var __shortVal0207C5E6 = ((ctx.R2 - ctx.R5) & 0xFFFFFFFFu);
                ctx.Z = __shortVal0207C5E6 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C614u, true);
                    goto __resume_0207C614;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5E0), 2, true);
                uint __shiftDest0207C5EA;
                __shiftDest0207C5EA = ctx.R0;
                uint __cmp0207C5EA;
                __cmp0207C5EA = 0x00000002u;
                var __shortVal0207C5EA = (__shiftDest0207C5EA - __cmp0207C5EA) & 0xFFFFFFFFu;
                ctx.Z = __shortVal0207C5EA == 0;
                if (ctx.Z != true)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C614u, true);
                    goto __resume_0207C614;
                }
            }
        // A kept pair takes table slots 2*r4 and 2*r4+1. A first value other than -1 goes to slot
        // 2*r4 of 0x021A4888 with 1 in the second table; r4 = 1 writes offset 8.
        __resume_0207C5EE:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5E0), 2, true);
            var __shortVal0207C5EE = ((ctx.R2 - ctx.R5) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C5EE == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C5FCu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5E0), 5, true);
                ctx.R6 = ((ctx.R4 << 0x03) & 0xFFFFFFFFu); // r6 = r4 << 3
                Memory.Write32((ctx.R7 + ctx.R6), ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C744u);
                ctx.R2 = 0x021A48B8u; // r2 = 35276984
                ctx.R3 = 0x00000001u; // r3 = 1
                Memory.Write32((ctx.R2 + ctx.R6), ctx.R3);
            }
        // The second value is read again and, if it is not -1, goes to slot 2*r4+1 (offset 12 for
        // r4 = 1) with 2 in the second table.
        __resume_0207C5FC:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C5E0), 2, true) + CPUTiming.FetchCycles((0x0207C600), 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C75Cu);
            ctx.R2 = 0x0219F804u; // r2 = 35256324
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            var __shortVal0207C600 = ((ctx.R6 - ctx.R5) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C600 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C612u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C600), 7, true);
                ctx.R3 = ((ctx.R4 << 0x03) & 0xFFFFFFFFu); // r3 = r4 << 3
                ctx.R2 = ((ctx.R7 + ctx.R3) & 0xFFFFFFFFu); // r2 = r7 + r3
                Memory.Write32((ctx.R2 + 0x00000004u), ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C744u);
                ctx.R2 = 0x021A48B8u; // r2 = 35276984
                ctx.R3 = ((ctx.R2 + ctx.R3) & 0xFFFFFFFFu); // r3 = r2 + r3
                ctx.R2 = 0x00000002u; // r2 = 2
                Memory.Write32((ctx.R3 + 0x00000004u), ctx.R2);
            }
        // Only kept pairs advance r4, so later pairs move down into the freed slots. Dropped pairs
        // jump straight to 0x0207C614.
        __resume_0207C612:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C600), 1, true);
            ctx.R4 = ((ctx.R4 + 0x00000001u) & 0xFFFFFFFFu); // r4 = r4 + 1
        __resume_0207C614:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C600), 3, true);
            // Runs four passes with r1 = 0..3, so at most four pairs and eight of the twelve slots
            // are filled.
            ctx.R1 = ((ctx.R1 + 0x00000001u) & 0xFFFFFFFFu); // r1 = r1 + 1
            var __shortVal0207C616 = ((ctx.R1 - 0x00000004u) & 0xFFFFFFFFu);
            ctx.N = (int)__shortVal0207C616 < 0;
            ctx.V = (int)((ctx.R1 ^ 0x00000004u) & (ctx.R1 ^ __shortVal0207C616)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C5D2u, true);
                goto __resume_0207C5D2;
            }
            // Uses the same record address as the other path. The 20-byte row at 0x020EFD50 is
            // chosen by the FUN_02078DD4 result and the column by the number of kept pairs; with
            // at most four pairs the offset stays within 0..16.
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C600), 3, true) + CPUTiming.FetchCycles((0x0207C620), 15, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C74Cu);
            ctx.R0 = 0x0219E200u; // r0 = 35250688
            ctx.R3 = 0x00000014u; // r3 = 20
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C73Cu);
            ctx.R0 = 0x021A47F0u; // r0 = 35276784
            ctx.R1 = Loads.Word(ctx.R0 + 0x6Cu);
            ctx.R0 = 0x00000030u; // r0 = 48
            ctx.R0 = ((ctx.R1 * ctx.R0) & 0xFFFFFFFFu); // r0 = r1 * r0
            ctx.R0 = ((ctx.R2 + ctx.R0) & 0xFFFFFFFFu); // r0 = r2 + r0
            ctx.R2 = Loads.Word(ctx.R13 + 0x00000008u);
            ctx.R1 = 0x00000001u; // r1 = 1
            ctx.R5 = ctx.R2;
            ctx.R5 = ((ctx.R3 * ctx.R5) & 0xFFFFFFFFu); // r5 = r3 * r5
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C750u);
            ctx.R2 = 0x020EFD50u; // r2 = 34536784
            ctx.R3 = ((ctx.R4 << 0x02) & 0xFFFFFFFFu); // r3 = r4 << 2
            var __dest0207C638 = ((ctx.R2 + ctx.R5) & 0xFFFFFFFFu);
            var __shortVal0207C638 = __dest0207C638;
            ctx.N = (int)__shortVal0207C638 < 0;
            ctx.Z = (__shortVal0207C638) == 0;
            ctx.C = __dest0207C638 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ __dest0207C638) & (ctx.R5 ^ __dest0207C638)) < 0;
            ctx.R2 = __shortVal0207C638;
            ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
            ctx.R14 = 0x0207C63Fu;
            Recomp.PushActiveCall(0x0207C63Eu);
            RecompiledFuncs.ARM9.Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C63Eu)) return;
        __resume_0207C63E:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C620), 1, true) + CPUTiming.FetchCycles((0x0207C640), 5, true);
            // r7 keeps FUN_0206BF14's result as the entry base. The count at 0x021A4870 is set to
            // twice the kept pairs, so 3 pairs give 6 slots.
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C748u);
            ctx.R0 = 0x021A4870u; // r0 = 35276912
            ctx.R1 = ((ctx.R4 << 0x01) & 0xFFFFFFFFu); // r1 = r4 << 1
            Memory.Write32(ctx.R0, ctx.R1);
            // r6 walks the kept pairs from 0, and the test at 0x0207C6C2 runs the body while r6 <
            // r4. With no kept pairs the body never runs.
            ctx.R6 = 0x00000000u; // r6 = 0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C6C2u, true);
            goto __resume_0207C6C2;
        // Pair r6 maps to slot r5 = 2*r6, and r12 keeps that slot's address in the first table. r6
        // = 2 gives offset 16 and r12 = 0x021A4898, so the second slot is at r12+4.
        __resume_0207C64A:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C640), 11, true);
            Recomp.NoteBlock(ctx, 0x0207C64Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207C64Au);
            ctx.R5 = ((ctx.R6 << 0x01) & 0xFFFFFFFFu); // r5 = r6 << 1
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C740u);
            ctx.R1 = 0x021A4888u; // r1 = 35276936
            ctx.R0 = ((ctx.R5 << 0x02) & 0xFFFFFFFFu); // r0 = r5 << 2
            ctx.R1 = ((ctx.R1 + ctx.R0) & 0xFFFFFFFFu); // r1 = r1 + r0
            ctx.R12 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C740u);
            ctx.R1 = 0x021A4888u; // r1 = 35276936
            ctx.R2 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R0 = 0x00000000u; // r0 = 0
            ctx.R0 = ~ctx.R0; // r0 = ~r0 (MVN)
            var __shortVal0207C65C = ((ctx.R2 - ctx.R0) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C65C == 0;
            // The slot value goes to the recording block when it is not -1 and is below 32 as a
            // signed value. Otherwise the list byte and the mode byte decide.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C664u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C660), 2, true);
                uint __shiftDest0207C660;
                __shiftDest0207C660 = ctx.R2;
                uint __cmp0207C660;
                __cmp0207C660 = 0x00000020u;
                var __shortVal0207C660 = (__shiftDest0207C660 - __cmp0207C660) & 0xFFFFFFFFu;
                ctx.N = (int)__shortVal0207C660 < 0;
                ctx.V = (int)((__shiftDest0207C660 ^ __cmp0207C660) & (__shiftDest0207C660 ^ __shortVal0207C660)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C678u, true);
                    goto __resume_0207C678;
                }
            }
        // Reads the list byte at 0x0219F7F4 at index r6, the kept-pair index, and records the slot
        // value only when that byte is not -1 and the mode byte at 0x021A47F1 is 2.
        __resume_0207C664:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C660), 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C754u);
            ctx.R0 = 0x0219F7F4u; // r0 = 35256308
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R6);
            ctx.R0 = 0x00000000u; // r0 = 0
            ctx.R0 = ~ctx.R0; // r0 = ~r0 (MVN)
            var __shortVal0207C66C = ((ctx.R1 - ctx.R0) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C66C == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C690u, true);
                goto __resume_0207C690;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C660), 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C73Cu);
            ctx.R0 = 0x021A47F0u; // r0 = 35276784
            ctx.R0 = Memory.Read8(ctx.R0 + 0x00000001u);
            var __shortVal0207C674 = ((ctx.R0 - 0x00000002u) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C674 == 0;
            if (ctx.Z != true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C690u, true);
                goto __resume_0207C690;
            }
        // The entry for slot r5 is at base + r5*48. As in the first path, +0x20 takes byte 13 of
        // the value's 112-byte record and +0x24 takes the value.
        __resume_0207C678:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C660), 4, true) + CPUTiming.FetchCycles((0x0207C680), 8, true);
            ctx.R0 = 0x00000030u; // r0 = 48
            ctx.R0 = ((ctx.R5 * ctx.R0) & 0xFFFFFFFFu); // r0 = r5 * r0
            ctx.R3 = ((ctx.R7 + ctx.R0) & 0xFFFFFFFFu); // r3 = r7 + r0
            ctx.R0 = 0x00000070u; // r0 = 112
            ctx.R1 = ctx.R2;
            ctx.R1 = ((ctx.R0 * ctx.R1) & 0xFFFFFFFFu); // r1 = r0 * r1
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C758u);
            ctx.R0 = 0x021A0BCCu; // r0 = 35261388
            ctx.R0 = ((ctx.R0 + ctx.R1) & 0xFFFFFFFFu); // r0 = r0 + r1
            ctx.R0 = Memory.Read8(ctx.R0 + 0x0000000Du);
            Memory.Write32((ctx.R3 + 0x00000020u), ctx.R0);
            Memory.Write32((ctx.R3 + 0x00000024u), ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C69Au, true);
            goto __resume_0207C69A;
        // A first slot that is not recorded gets 1 in its entry's +0x10 field instead.
        __resume_0207C690:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C680), 5, true);
            ctx.R0 = 0x00000030u; // r0 = 48
            ctx.R0 = ((ctx.R5 * ctx.R0) & 0xFFFFFFFFu); // r0 = r5 * r0
            ctx.R3 = ((ctx.R7 + ctx.R0) & 0xFFFFFFFFu); // r3 = r7 + r0
            ctx.R0 = 0x00000001u; // r0 = 1
            Memory.Write32((ctx.R3 + 0x00000010u), ctx.R0);
        // Both branches leave r3 at the first slot's entry. The second slot's value is saved to
        // [sp+4], and after the call it is reloaded from there.
        __resume_0207C69A:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C680), 3, true) + CPUTiming.FetchCycles((0x0207C6A0), 4, true);
            ctx.R0 = ctx.R12;
            ctx.R1 = Loads.Word(ctx.R0 + 0x00000004u);
            ctx.R0 = 0x00000000u; // r0 = 0
            ctx.R0 = ~ctx.R0; // r0 = ~r0 (MVN)
            Memory.Write32((ctx.R13 + 0x00000004u), ctx.R1);
            var __shortVal0207C6A4 = ((ctx.R1 - ctx.R0) & 0xFFFFFFFFu);
            ctx.Z = __shortVal0207C6A4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C6BCu, true);
                goto __resume_0207C6BC;
            }
            // For a second slot other than -1, FUN_020793D8 is called with that value in r0. r5
            // keeps the first slot's entry, so the results can be stored relative to it.
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C6A0), 6, true);
            ctx.R0 = 0x00000030u; // r0 = 48
            ctx.R0 = ((ctx.R5 * ctx.R0) & 0xFFFFFFFFu); // r0 = r5 * r0
            ctx.R5 = ((ctx.R7 + ctx.R0) & 0xFFFFFFFFu); // r5 = r7 + r0
            var __dest0207C6B0 = ctx.R1;
            var __shortVal0207C6B0 = __dest0207C6B0;
            ctx.N = (int)__shortVal0207C6B0 < 0;
            ctx.Z = (__shortVal0207C6B0) == 0;
            ctx.C = __dest0207C6B0 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ __dest0207C6B0) & (0x00000000u ^ __dest0207C6B0)) < 0;
            ctx.R0 = __shortVal0207C6B0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020793D8u, true);
            ctx.R14 = 0x0207C6B5u;
            Recomp.PushActiveCall(0x0207C6B4u);
            RecompiledFuncs.ARM9.Funcs.FUN_020793D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C6B4u)) return;
        __resume_0207C6B4:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C6A0), 4, true);
            // Offsets 0x50 and 0x54 are 0x30 past the first entry's +0x20 and +0x24. The second
            // slot's entry therefore gets the call result and the value read back from [sp+4].
            Memory.Write32((ctx.R5 + 0x00000050u), ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000004u);
            Memory.Write32((ctx.R5 + 0x00000054u), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C6C0u, true);
            goto __resume_0207C6C0;
        // 0x40 is 0x30 + 0x10, so a second slot of -1 sets the +0x10 field of the second slot's
        // entry, as the first slot does at 0x0207C690.
        __resume_0207C6BC:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C6A0), 2, true);
            ctx.R0 = 0x00000001u; // r0 = 1
            Memory.Write32((ctx.R3 + 0x00000040u), ctx.R0);
        __resume_0207C6C0:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C6C0), 1, true);
            ctx.R6 = ((ctx.R6 + 0x00000001u) & 0xFFFFFFFFu); // r6 = r6 + 1
        __resume_0207C6C2:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C6C0), 2, true);
            var __shortVal0207C6C2 = ((ctx.R6 - ctx.R4) & 0xFFFFFFFFu);
            ctx.N = (int)__shortVal0207C6C2 < 0;
            ctx.C = ctx.R6 >= ctx.R4;
            ctx.V = (int)((ctx.R6 ^ ctx.R4) & (ctx.R6 ^ __shortVal0207C6C2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C64Au, true);
                goto __resume_0207C64A;
            }
        // Shared tail reached from both paths. It calls FUN_02078AD8 with r0 = 1 and r1 = 1.
        __resume_0207C6C6:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C6C0), 4, true);
            ctx.R0 = 0x00000001u; // r0 = 1
            var __dest0207C6C8 = 0x00000001u;
            var __shortVal0207C6C8 = __dest0207C6C8;
            ctx.N = (int)__shortVal0207C6C8 < 0;
            ctx.Z = (__shortVal0207C6C8) == 0;
            ctx.R1 = __shortVal0207C6C8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02078AD8u, true);
            ctx.R14 = 0x0207C6CFu;
            Recomp.PushActiveCall(0x0207C6CEu);
            RecompiledFuncs.ARM9.Funcs.FUN_02078AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C6CEu)) return;
        // r4, r5 and r6 are loaded with 0x0219E200, 0x021A47F0 and 48 and are used again after the
        // two calls below without being reloaded. r7 = 0 supplies the zero stores.
        __resume_0207C6CE:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C6C0), 9, true) + CPUTiming.FetchCycles((0x0207C6E0), 16, true) + CPUTiming.FetchCycles((0x0207C700), 16, true) + CPUTiming.FetchCycles((0x0207C720), 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C760u);
            ctx.R0 = 0x0219F7B5u; // r0 = 35256245
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C73Cu);
            ctx.R5 = 0x021A47F0u; // r5 = 35276784
            ctx.R0 = Memory.Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C74Cu);
            ctx.R4 = 0x0219E200u; // r4 = 35250688
            ctx.R6 = 0x00000030u; // r6 = 48
            Memory.Write32((ctx.R5 + 0x00000034u), ctx.R0);
            // The FUN_02078DD4 result from [sp+8] indexes the word table at 0x020EF9FC; a result
            // of 2 reads 0x020EFA04. That word is stored at [0x021A47F0+0x78].
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000008u);
            ctx.R7 = 0x00000000u; // r7 = 0
            ctx.R1 = ((ctx.R0 << 0x02) & 0xFFFFFFFFu); // r1 = r0 << 2
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C764u);
            ctx.R0 = 0x020EF9FCu; // r0 = 34535932
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            Memory.Write32((ctx.R5 + 0x00000078u), ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 0x6Cu);
            // The record address (word at 0x0219E200 plus [0x021A485C]*48) is recomputed from
            // memory before each store. Its +0x14 gets 10, +0x20 gets 0 and +0x24 gets a byte
            // chosen by the argument.
            ctx.R3 = Loads.Word(ctx.R4);
            ctx.R2 = ctx.R1;
            ctx.R2 = ((ctx.R6 * ctx.R2) & 0xFFFFFFFFu); // r2 = r6 * r2
            ctx.R0 = 0x0000000Au; // r0 = 10
            ctx.R1 = ((ctx.R3 + ctx.R2) & 0xFFFFFFFFu); // r1 = r3 + r2
            Memory.Write32((ctx.R1 + 0x00000014u), ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 0x6Cu);
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R0;
            ctx.R1 = ((ctx.R6 * ctx.R1) & 0xFFFFFFFFu); // r1 = r6 * r1
            ctx.R0 = ((ctx.R2 + ctx.R1) & 0xFFFFFFFFu); // r0 = r2 + r1
            Memory.Write32((ctx.R0 + 0x00000020u), ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C768u);
            ctx.R1 = 0x020EF9ACu; // r1 = 34535852
            // The argument saved at [sp] indexes the byte table at 0x020EF9AC; an argument of 5
            // reads 0x020EF9B1.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R3 = Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 0x6Cu);
            ctx.R1 = ctx.R0;
            ctx.R1 = ((ctx.R6 * ctx.R1) & 0xFFFFFFFFu); // r1 = r6 * r1
            var __dest0207C704 = ((ctx.R2 + ctx.R1) & 0xFFFFFFFFu);
            ctx.V = (int)((ctx.R2 ^ __dest0207C704) & (ctx.R1 ^ __dest0207C704)) < 0;
            ctx.R0 = __dest0207C704;
            Memory.Write32((ctx.R0 + 0x00000024u), ctx.R3);
            // The word at [0x021A47F0+0x30] picks a slot, and FUN_0207B5E0 gets that slot from
            // each table. Slot 1 reads 0x021A488C and 0x021A48BC.
            ctx.R0 = Loads.Word(ctx.R5 + 0x00000030u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C744u);
            ctx.R2 = 0x021A48B8u; // r2 = 35276984
            var __dest0207C70E = ((ctx.R0 << 0x02) & 0xFFFFFFFFu);
            var __shortVal0207C70E = __dest0207C70E;
            ctx.N = (int)__shortVal0207C70E < 0;
            ctx.Z = (__shortVal0207C70E) == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R1 = __shortVal0207C70E;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C740u);
            ctx.R0 = 0x021A4888u; // r0 = 35276936
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B5E0u, true);
            ctx.R14 = 0x0207C723u;
            Recomp.PushActiveCall(0x0207C722u);
            RecompiledFuncs.ARM9.Funcs.FUN_0207B5E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C722u)) return;
        __resume_0207C722:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0207C720), 8, true);
            // FUN_0206A638 gets the recomputed record address in r0 and 1 in r1.
            ctx.R0 = Loads.Word(ctx.R5 + 0x6Cu);
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R0;
            ctx.R1 = ((ctx.R6 * ctx.R1) & 0xFFFFFFFFu); // r1 = r6 * r1
            var __dest0207C72C = ((ctx.R2 + ctx.R1) & 0xFFFFFFFFu);
            ctx.C = __dest0207C72C < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ __dest0207C72C) & (ctx.R1 ^ __dest0207C72C)) < 0;
            ctx.R0 = __dest0207C72C;
            var __dest0207C72E = 0x00000001u;
            var __shortVal0207C72E = __dest0207C72E;
            ctx.N = (int)__shortVal0207C72E < 0;
            ctx.Z = (__shortVal0207C72E) == 0;
            ctx.R1 = __shortVal0207C72E;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x0207C733u;
            Recomp.PushActiveCall(0x0207C732u);
            RecompiledFuncs.ARM9.Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C732u)) return;
        __resume_0207C732:
            Scheduler.Cycles += 0x00000001u + CPUTiming.FetchCycles((0x0207C720), 4, true);
            var __dest0207C732 = 0x000000FAu;
            var __shortVal0207C732 = __dest0207C732;
            ctx.N = (int)__shortVal0207C732 < 0;
            ctx.Z = (__shortVal0207C732) == 0;
            ctx.R0 = __shortVal0207C732;
            Memory.Write32((ctx.R5 + 0x00000050u), ctx.R0);
            Memory.Write32((ctx.R5 + 0x0000003Cu), ctx.R7);
            // The pop reads r1..r7 and the return address back from the frame, then raises sp by
            // 0x20.
            var __r13_0207C736 = ctx.R13;
            var __popAddr_0207C736 = __r13_0207C736;
            ctx.R1 = Memory.Read32(__popAddr_0207C736);
            ctx.R2 = Memory.Read32(__popAddr_0207C736 + 4u);
            ctx.R3 = Memory.Read32(__popAddr_0207C736 + 8u);
            ctx.R4 = Memory.Read32(__popAddr_0207C736 + 12u);
            ctx.R5 = Memory.Read32(__popAddr_0207C736 + 16u);
            ctx.R6 = Memory.Read32(__popAddr_0207C736 + 20u);
            ctx.R7 = Memory.Read32(__popAddr_0207C736 + 24u);
            var __addr0207C736 = Memory.Read32(__popAddr_0207C736 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__popAddr_0207C736,  8, false);
            ctx.R13 = __r13_0207C736 + 0x20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__addr0207C736, (__addr0207C736 & 1u) != 0);
            // A return address equal to the caller's, ignoring bit 0, ends the method by setting
            // the Thumb bit. Any other address goes through the switch to a local label.
            if ((__addr0207C736 & ~1u) != __addr_0207C528)
            {
                var __target0207C736 = __addr0207C736 & ~1u;
                switch (__target0207C736)
                {
                    case 0x0207C53Cu: goto __resume_0207C53C;
                    case 0x0207C588u: goto __resume_0207C588;
                    case 0x0207C592u: goto __resume_0207C592;
                    case 0x0207C59Au: goto __resume_0207C59A;
                    case 0x0207C5BEu: goto __resume_0207C5BE;
                    case 0x0207C5C0u: goto __resume_0207C5C0;
                    case 0x0207C5CAu: goto __resume_0207C5CA;
                    case 0x0207C5D2u: goto __resume_0207C5D2;
                    case 0x0207C5DEu: goto __resume_0207C5DE;
                    case 0x0207C5EEu: goto __resume_0207C5EE;
                    case 0x0207C5FCu: goto __resume_0207C5FC;
                    case 0x0207C612u: goto __resume_0207C612;
                    case 0x0207C614u: goto __resume_0207C614;
                    case 0x0207C64Au: goto __resume_0207C64A;
                    case 0x0207C664u: goto __resume_0207C664;
                    case 0x0207C678u: goto __resume_0207C678;
                    case 0x0207C690u: goto __resume_0207C690;
                    case 0x0207C69Au: goto __resume_0207C69A;
                    case 0x0207C6BCu: goto __resume_0207C6BC;
                    case 0x0207C6C0u: goto __resume_0207C6C0;
                    case 0x0207C6C2u: goto __resume_0207C6C2;
                    case 0x0207C6C6u: goto __resume_0207C6C6;
                }
                // Unsigned range check: targets from 0x0207C52A up to 0x0207C76B give a difference
                // below 0x242 and throw; 0x0207C600, for example, gives 0xD6. A target below
                // 0x0207C52A wraps to a large value and passes through.
                if (__target0207C736 - 0x0207C52Au < 0x242u)
                {
                    throw Recomp.JumpError("FUN_0207C528", 0x0207C738u, __addr0207C736);
                }
                // Other targets are run through Recomp.IndirectJump. Recomp.TailJump is then given
                // r14 as it stood before that jump, along with the caller's address taken at
                // entry.
                uint savedR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __addr0207C736);
                Recomp.TailJump(ctx, savedR14, __addr_0207C528);
            }
            // Bit 0 of the return address is copied into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__addr0207C736 & 0x00000001u) << 5), 0x000000FF);
        }
    }
}
