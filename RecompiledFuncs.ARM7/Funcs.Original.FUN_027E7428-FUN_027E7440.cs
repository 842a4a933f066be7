/*
 * Walks a chain of 32-byte records and packs each eligible one into halfwords at the write pointer
 * R8, while a signed byte budget in R10 allows. static_2_027E7170 handles one record: it writes a
 * header halfword, calls FUN_037FE7E4 for the record's data, appends optional halfwords, moves the
 * record from its chain into another list, and advances R5 to the next index. FUN_027E7428 then
 * decides whether to loop back for another record or stop, counting stops in R11. FUN_027E7440
 * either starts another pass through static_2_027E70F8 or makes two closing calls and pops the
 * saved registers. The three methods share state through ctx registers R4–R11 and words in the
 * stack frame at R13, so they must run in this chain on the same frame. Each method has resume
 * labels, so a call that was unwound can be re-entered at its return address.
 */
using System;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Handles the record whose index is in R5, at the word at SP+24 plus R5*32. R6 counts
            /// bytes written. The method ends either with a tail call to static_2_027E7450 or by
            /// falling into FUN_027E7428 with R5 moved on to the next index.
            /// </summary>
            public static void static_2_027E7170(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x27E7170u);
                // R14 with bit 0 cleared is captured at entry and passed to TailJump, so the tail
                // jump can tell a return to this caller apart from other targets.
                uint returnAddress__LR_ = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending and TakePendingResume accepts one of these addresses,
                // execution restarts at the matching label and skips the entry cycle charge and
                // the event check.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x27E71BCu)) goto Label_00000000;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x27E72ACu)) goto Label_00000001;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x27E730Cu)) goto Label_00000002;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x27E7320u)) goto Label_00000003;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x27E7350u)) goto Label_00000004;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x27E73E4u)) goto Label_00000005;
                }
                // Every block adds its cycle cost first. Once the counter reaches NextEvent,
                // HandleEvents runs before any register or memory work in the block.
                NTRModern.ARM7.Scheduler.Cycles += 54;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x27E7170u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x27E7170u);
                }
                // SP+24 holds the record array base and SP+12 a bit mask. R4 = base + R5*32, so
                // index 3 gives base+96.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 24u);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 12u);
                ctx.R4 = ctx.R0 + (ctx.R5 << 5);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 2u);
                ctx.R1 = 1u;
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                // The halfword at record+2, saved at SP+8, selects a bit of the mask. If that bit
                // is already set, the record is skipped and control goes to Label_00000005, which
                // only advances R5.
                uint __calc = ctx.R2 & LibRecomp.Shifter.LSL(ctx.R1, ctx.R0 & 0xFFu);
                ctx.Z = __calc == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                    goto Label_00000005;
                }
                NTRModern.ARM7.Scheduler.Cycles += 72;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 20u);
                uint __calc1 = ctx.R0;
                ctx.Z = __calc1 == 0u;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 8u);
                // The bit is set before the size check and is cleared again at Label_00000004 only
                // after the record has been written. A record that does not fit therefore leaves
                // the bit set, and later records with the same record+2 value are skipped in this
                // pass.
                ctx.R0 = ctx.R2 | LibRecomp.Shifter.LSL(ctx.R1, ctx.R0 & 0xFFu);
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 12u, ctx.R0);
                // Bit 0 of the record+6 halfword is kept at SP+44 and stored into record+10 once
                // the record has been moved.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 6u);
                ctx.R1 = ctx.R0 & ctx.R1;
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 44u, ctx.R1);
                uint __calc2;
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 30 - 22;
                    __calc2 = ctx.R1 & 0xFFFFFFFEu;
                    ctx.Z = __calc2 == 0u;
                    ctx.R1 = __calc2;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                        goto Label_00000005;
                    }
                }
            // The word at SP+4 becomes 1 when bit 3 of the record+2 halfword is set, and 0
            // otherwise. R2 is preset to 2 bytes for the extra halfword that this flag adds after
            // the call.
            Label_00000000:
                NTRModern.ARM7.Scheduler.Cycles += 192 - 32;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 8u);
                ctx.R2 = 2u;
                uint __calc3 = ctx.R1 & 8u;
                ctx.Z = __calc3 == 0u;
                if (!ctx.Z)
                {
                    ctx.R1 = 1u;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 28 - 14;
                    NTRModern.ARM7.Memory.Write32(ctx.R13 + 4u, ctx.R1);
                }
                if (ctx.Z)
                {
                    ctx.R1 = 0u;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 28 - 14;
                    NTRModern.ARM7.Memory.Write32(ctx.R13 + 4u, ctx.R1);
                }
                // The word at SP+0 becomes 1 only when SP+16 is nonzero and (record+6 halfword |
                // 1) differs from the word at SP+56. A zero SP+16 leaves Z set, so 0 is written. A
                // value of 1 adds a halfword and sets bit 12 of the header at Label_00000003.
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 16u);
                ctx.R3 = 0u;
                uint __calc4 = ctx.R1;
                ctx.Z = __calc4 == 0u;
                if (!ctx.Z)
                {
                    ctx.R1 = ctx.R0 | 1u;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 30 - 28;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 56u);
                }
                uint __calc5;
                if (!ctx.Z)
                {
                    __calc5 = ctx.R1 - ctx.R0;
                    ctx.Z = __calc5 == 0u;
                }
                if (!ctx.Z)
                {
                    ctx.R0 = 1u;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 42 - 28;
                    NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R0);
                }
                if (ctx.Z)
                {
                    ctx.R0 = 0u;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R0);
                }
                // An odd length in record+14 is rounded up and written back into the record, so 7
                // becomes 8. Every later read of the length sees the even value.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 14u);
                ctx.R1 = ctx.R0 & 1u;
                uint __calc6 = ctx.R1 - 1u;
                ctx.Z = __calc6 == 0u;
                if (ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1u;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R4 + 14u, (ushort)(ctx.R0));
                }
                // The required size is the even length, plus 2 if the SP+4 flag is set, plus 2 if
                // R7 is 0 (a new header), plus 2 if the SP+0 flag is set. For example, length 10
                // with all three gives 16.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 4u);
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 14u);
                uint __calc7 = ctx.R0;
                ctx.Z = __calc7 == 0u;
                if (ctx.Z)
                {
                    ctx.R2 = 0u;
                }
                uint __calc8 = ctx.R7;
                ctx.Z = __calc8 == 0u;
                if (ctx.Z)
                {
                    ctx.R3 = 2u;
                }
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 0u);
                ctx.R1 = (ctx.R1 + ctx.R3);
                uint __calc9 = ctx.R0;
                ctx.Z = __calc9 == 0u;
                if (!ctx.Z)
                {
                    ctx.R0 = 2u;
                }
                if (ctx.Z)
                {
                    ctx.R0 = 0u;
                }
                ctx.R1 = (ctx.R1 + ctx.R2);
                ctx.R0 = (ctx.R0 + ctx.R1);
                uint __calc10 = ctx.R0;
                uint __calc11 = ctx.R10;
                uint __calc12 = __calc10 - __calc11;
                ctx.N = (int)__calc12 < 0;
                ctx.Z = __calc12 == 0u;
                ctx.V = (int)((__calc10 ^ __calc11) & (__calc10 ^ __calc12)) < 0;
                // Z clear with N equal to V is a signed greater-than test. When the required size
                // exceeds R10, the record is skipped and its mask bit stays set.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                    goto Label_00000005;
                }
                NTRModern.ARM7.Scheduler.Cycles += 142 - 22;
                // R7 equal to 0 starts a new header. A zero halfword is written at R8, its address
                // is saved at SP+48, and R8 moves on by 2. When R7 is nonzero, the header already
                // saved at SP+48 is reused and the new fields are ORed into it.
                uint __calc13 = ctx.R7;
                uint __calc14 = 0u;
                uint __calc15 = __calc13 - __calc14;
                ctx.N = (int)__calc15 < 0;
                ctx.Z = __calc15 == 0u;
                ctx.C = __calc13 >= __calc14;
                ctx.V = (int)((__calc13 ^ __calc14) & (__calc13 ^ __calc15)) < 0;
                if (ctx.Z)
                {
                    ctx.R0 = 0u;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 28 - 14;
                    NTRModern.ARM7.Memory.Write32(ctx.R13 + 48u, ctx.R8);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    uint __calc16 = ctx.R8 + 2u;
                    NTRModern.ARM7.Memory.Write16(ctx.R8, (ushort)(ctx.R0));
                    ctx.R8 = __calc16;
                }
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 48u);
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 2u);
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 14u);
                // In the header, bits 8–11 take the low 4 bits of the record+2 halfword and bits
                // 0–7 take length/2. For example, value 5 with length 10 gives 0x0505, which is
                // ORed into the header halfword.
                ctx.R2 = ctx.R2 << 8;
                ctx.R1 = ctx.R1 >> 1;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
                ctx.R2 = ctx.R2 & 3840u;
                ctx.R1 = ctx.R1 & 255u;
                ctx.R1 = ctx.R2 | ctx.R1;
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = ctx.R0 | (ctx.R1 >> 16);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 48u);
                // Z still holds the R7 == 0 result, because the loads in between set no flags. The
                // header's 2 bytes are therefore added to R6 and taken from R10 only when a header
                // was started here.
                if (ctx.Z)
                {
                    ctx.R6 = ctx.R6 + 2u;
                }
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                // FUN_037FE7E4 receives R0 = the word at record+20, R1 = the write pointer R8, and
                // R2 = the even length. R14 is set to the resume address that maps to
                // Label_00000001.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 20u);
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 14u);
                ctx.R1 = ctx.R8;
                if (ctx.Z)
                {
                    ctx.R10 = ctx.R10 - 2u;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x27E72AC;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x27E72ACu);
                Funcs.FUN_037FE7E4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not claim it here, the method
                // leaves at once with no further work.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x27E72ACu)) return;
            // R6 grows by the length and R10 shrinks by it, and R8 advances by the length with bit
            // 0 cleared. Only an SP+4 flag of exactly 1 goes on to the extra halfword; anything
            // else jumps to Label_00000003.
            Label_00000001:
                NTRModern.ARM7.Scheduler.Cycles += 36;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 14u);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 4u);
                ctx.R6 = ctx.R6 + ctx.R1;
                uint __calc17 = ctx.R0 - 1u;
                ctx.Z = __calc17 == 0u;
                ctx.R0 = ctx.R1 & 4294967294u;
                ctx.R8 = ctx.R8 + ctx.R0;
                ctx.R10 = ctx.R10 - ctx.R1;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                    goto Label_00000003;
                }
                NTRModern.ARM7.Scheduler.Cycles += 40 - 22;
                // When bit 0 of the record+16 halfword is clear, that halfword shifted right by
                // one is the value to write, and the table lookup below is skipped.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 16u);
                uint __calc18 = ctx.R0 & 1u;
                ctx.Z = __calc18 == 0u;
                if (ctx.Z)
                {
                    ctx.R2 = (uint)((int)ctx.R0 >> 1);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                }
                else
                {
                    // Otherwise a 16-bit counter is read at R9 + 256 + 248 + 16*h + 2*(record+2 &
                    // 7), where h is the halfword at offset 136 of the object at SP+60. The
                    // counter is incremented in place, and its old value doubled (bit 0 clear) is
                    // cached in record+16. For example, counter 7 stores 8 back and caches 14,
                    // with 7 written.
                    NTRModern.ARM7.Scheduler.Cycles += 84;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 60u);
                    ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 2u);
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 136u);
                    ctx.R1 = ctx.R1 << 29;
                    ctx.R0 = ctx.R9 + (ctx.R0 << 4);
                    ctx.R0 = ctx.R0 + (ctx.R1 >> 28);
                    ctx.R0 = ctx.R0 + 256u;
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 248u);
                    ctx.R1 = ctx.R2 + 1u;
                    NTRModern.ARM7.Memory.Write16(ctx.R0 + 248u, (ushort)(ctx.R1));
                    ctx.R0 = ctx.R2 << 1;
                    NTRModern.ARM7.Memory.Write16(ctx.R4 + 16u, (ushort)(ctx.R0));
                }
            // The value in R2 is masked with the word at SP+64 and written as the next halfword at
            // R8. R6 grows and R10 shrinks by 2.
            Label_00000002:
                NTRModern.ARM7.Scheduler.Cycles += 36;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 64u);
                ctx.R6 = ctx.R6 + 2u;
                ctx.R0 = ctx.R2 & ctx.R0;
                uint __calc19 = ctx.R8 + 2u;
                NTRModern.ARM7.Memory.Write16(ctx.R8, (ushort)(ctx.R0));
                ctx.R8 = __calc19;
                ctx.R10 = ctx.R10 - 2u;
            // When the SP+0 flag is 1, bit 12 of the header at SP+48 is set and the record+6
            // halfword is appended, again costing 2 bytes of R10.
            Label_00000003:
                NTRModern.ARM7.Scheduler.Cycles += 14;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 0u);
                uint __calc20 = ctx.R0 - 1u;
                ctx.Z = __calc20 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 72;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 48u);
                    ctx.R6 = ctx.R6 + 2u;
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
                    ctx.R10 = ctx.R10 - 2u;
                    ctx.R1 = ctx.R0 | 4096u;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 48u);
                    NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 6u);
                    uint __calc21 = ctx.R8 + 2u;
                    NTRModern.ARM7.Memory.Write16(ctx.R8, (ushort)(ctx.R0));
                    ctx.R8 = __calc21;
                }
            // From here on, the written record is moved between lists. If R7 is 1 it is reset to
            // 0, so the next record written starts its own header.
            Label_00000004:
                NTRModern.ARM7.Scheduler.Cycles += 362 - 112;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 28u);
                uint __calc22 = ctx.R7 - 1u;
                ctx.Z = __calc22 == 0u;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 2u);
                if (ctx.Z)
                {
                    ctx.R7 = 0u;
                }
                // If the second halfword of the object at SP+28 equals R5, it is replaced by the
                // predecessor index saved at SP+40, so it no longer names the record being
                // removed.
                uint __calc23 = ctx.R0 - ctx.R5;
                ctx.Z = __calc23 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 24 - 22;
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 40u);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 26 - 24;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 28u);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 40 - 26;
                    NTRModern.ARM7.Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                }
                // Unlinks the record by storing its +0 halfword (the next index) through the link
                // address held at SP+36. Record+0 is then set from the word at SP+52.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 0u);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 36u);
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 52u);
                NTRModern.ARM7.Memory.Write16(ctx.R4 + 0u, (ushort)(ctx.R0));
                // Appends R5 to the list described by the object at SP+32. If its +2 halfword
                // equals the word at SP+68, its +0 halfword is set to R5. Otherwise the record
                // indexed by that +2 value gets R5 in its +0 link. Either way, +2 then becomes R5.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 32u);
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 2u);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 68u);
                uint __calc24 = ctx.R1 - ctx.R0;
                ctx.Z = __calc24 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 34 - 32;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 32u);
                }
                if (!ctx.Z)
                {
                    ctx.R1 = ctx.R1 << 5;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R5));
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 24u);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R0 + ctx.R1, (ushort)(ctx.R5));
                }
                // Clears the mask bit selected by SP+8, since this record was written.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 8u);
                ctx.R1 = 1u;
                ctx.R1 = ~LibRecomp.Shifter.LSL(ctx.R1, ctx.R0 & 0xFFu);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 12u);
                ctx.R0 = ctx.R0 & ctx.R1;
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 32u);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R5));
                // R5 goes back to the predecessor index from SP+40. Label_00000005 therefore
                // follows the predecessor's link, which now holds the removed record's old next
                // index.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 44u);
                ctx.R5 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 40u);
                NTRModern.ARM7.Memory.Write16(ctx.R4 + 10u, (ushort)(ctx.R0));
                // A halfword of 1 at offset 200 of the object at SP+72 ends the walk with a tail
                // call to static_2_027E7450 instead of reaching FUN_027E7428.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 72u);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 200u);
                uint __calc25 = ctx.R0;
                uint __calc26 = 1u;
                uint __calc27 = (__calc25 - __calc26);
                ctx.N = (int)__calc27 < 0;
                ctx.Z = __calc27 == 0u;
                ctx.C = __calc25 >= __calc26;
                ctx.V = (int)((__calc25 ^ __calc26) & (__calc25 ^ __calc27)) < 0;
                uint tail_target21;
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 66 - 44;
                    tail_target21 = ctx.R14;
                    Funcs.static_2_027E7450(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, tail_target21, returnAddress__LR_);
                    return;
                }
            // Advances R5. The current index is saved at SP+40 as the predecessor, SP+36 receives
            // the address of the link that is followed, and R5 becomes the halfword read there.
            // When R5 matches the word at SP+76 (for the address) or SP+80 (for the read), the
            // link comes from the object at SP+28 instead of a record.
            Label_00000005:
                NTRModern.ARM7.Scheduler.Cycles += 86;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 76u);
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 40u, ctx.R5);
                uint __calc28 = (ctx.R5 - ctx.R0);
                ctx.Z = __calc28 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 24 - 22;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 24u);
                }
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R0 + (ctx.R5 << 5);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 38 - 24;
                    NTRModern.ARM7.Memory.Write32(ctx.R13 + 36u, ctx.R0);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 26 - 24;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 28u);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 40 - 26;
                    NTRModern.ARM7.Memory.Write32(ctx.R13 + 36u, ctx.R0);
                }
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 80u);
                uint __calc29 = ctx.R5;
                uint __calc30 = ctx.R0;
                uint __calc31 = (__calc29 - __calc30);
                ctx.N = (int)__calc31 < 0;
                ctx.Z = __calc31 == 0u;
                ctx.C = __calc29 >= __calc30;
                ctx.V = (int)((__calc29 ^ __calc30) & (__calc29 ^ __calc31)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 24 - 22;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 24u);
                }
                if (!ctx.Z)
                {
                    ctx.R1 = ctx.R5 << 5;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + ctx.R1);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 26 - 24;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 28u);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
                }
                // Keeps only the low 16 bits before the value is used as the next index.
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                Funcs.FUN_027E7428(ctx);
            }
            /// <summary>
            /// Loop test between records. When R5 equals the word at SP+84, the walk stops.
            /// Otherwise, if R10 is still above 2 (signed), it tail-calls static_2_027E7170 for the
            /// next record. Both stopping cases increment R11 and fall into FUN_027E7440.
            /// </summary>
            public static void FUN_027E7428(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x27E7428u);
                uint returnAddress__LR_ = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume at 0x27E743C skips the test and goes straight to the R11
                // increment.
                if (!(LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x27E743Cu)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 34 - 20;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x27E7428u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x27E7428u);
                    }
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 84u);
                    uint __calc = ctx.R5;
                    uint __calc1 = ctx.R0;
                    uint __calc2 = __calc - __calc1;
                    ctx.N = (int)__calc2 < 0;
                    ctx.Z = __calc2 == 0u;
                    ctx.C = __calc >= __calc1;
                    ctx.V = (int)((__calc ^ __calc1) & (__calc ^ __calc2)) < 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                    }
                    else
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 30 - 22;
                        uint __calc3 = ctx.R10;
                        uint __calc4 = 2u;
                        uint __calc5 = (__calc3 - __calc4);
                        ctx.N = (int)__calc5 < 0;
                        ctx.Z = __calc5 == 0u;
                        ctx.C = __calc3 >= __calc4;
                        ctx.V = (int)((__calc3 ^ __calc4) & (__calc3 ^ __calc5)) < 0;
                        // Signed greater-than: R10 = 3 continues, while R10 = 2, 0 or a negative
                        // budget stops.
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                            uint tail_target0 = ctx.R14;
                            Funcs.static_2_027E7170(ctx);
                            LibRecomp.ARM7.Recomp.TailJump(ctx, tail_target0, returnAddress__LR_);
                            return;
                        }
                    }
                }
                NTRModern.ARM7.Scheduler.Cycles += 38 - 34;
                ctx.R11 = ctx.R11 + 1u;
                Funcs.FUN_027E7440(ctx);
            }
            /// <summary>
            /// Either starts another pass through static_2_027E70F8 or finishes by calling
            /// FUN_037FCEB4 and FUN_027E31D8, then restores the saved registers from the frame and
            /// leaves.
            /// </summary>
            public static void FUN_027E7440(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x27E7440u);
                uint returnAddress__LR_ = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x27E7450u)) goto Label_00000000;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x27E745Cu)) goto Label_00000001;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x27E7494u)) goto Label_00000002;
                }
                NTRModern.ARM7.Scheduler.Cycles += 8;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x27E7440u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x27E7440u);
                }
                // C after subtracting 4 means R11 >= 4 unsigned, which goes straight to the
                // closing calls. Below 4, the pass repeats only while R10 is above 2 (signed).
                uint __calc = ctx.R11;
                uint __calc1 = 4u;
                uint __calc2 = (__calc - __calc1);
                ctx.N = (int)__calc2 < 0;
                ctx.Z = __calc2 == 0u;
                ctx.C = __calc >= __calc1;
                ctx.V = (int)((__calc ^ __calc1) & (__calc ^ __calc2)) < 0;
                if (ctx.C)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 30 - 22;
                    uint __calc3 = ctx.R10;
                    uint __calc4 = 2u;
                    uint __calc5 = (__calc3 - __calc4);
                    ctx.N = (int)__calc5 < 0;
                    ctx.Z = __calc5 == 0u;
                    ctx.C = __calc3 >= __calc4;
                    ctx.V = (int)((__calc3 ^ __calc4) & (__calc3 ^ __calc5)) < 0;
                    if (!ctx.Z && ctx.N == ctx.V)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                        uint tail_target1 = ctx.R14;
                        Funcs.static_2_027E70F8(ctx);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, tail_target1, returnAddress__LR_);
                        return;
                    }
                }
            Label_00000000:
                NTRModern.ARM7.Scheduler.Cycles += 60 - 48;
                // 796 + 1024 gives R0 = R9 + 1820 as the argument to FUN_037FCEB4.
                ctx.R0 = ctx.R9 + 796u;
                ctx.R0 = ctx.R0 + 1024u;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x27E745C;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x27E745Cu);
                Funcs.FUN_037FCEB4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x27E745Cu)) return;
            Label_00000001:
                NTRModern.ARM7.Scheduler.Cycles += 12;
                // R7 is set to 0 and then compared with 1, so Z is clear and the block that calls
                // FUN_027E31D8 runs.
                ctx.R7 = 0u;
                uint __calc6 = ctx.R7;
                uint __calc7 = 1u;
                uint __calc8 = (__calc6 - __calc7);
                ctx.N = (int)__calc8 < 0;
                ctx.Z = __calc8 == 0u;
                ctx.C = __calc6 >= __calc7;
                ctx.V = (int)((__calc6 ^ __calc7) & (__calc6 ^ __calc8)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22 + 0;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 50;
                    // When the word at R9+28 is 1, bit 15 of the halfword at SP+88 is set and
                    // stored before it is read. R1 takes the low 16 bits of the byte count R6.
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R9 + 28u);
                    ctx.R1 = ctx.R6 << 16;
                    uint __calc9 = ctx.R0;
                    uint __calc10 = 1u;
                    uint __calc11 = (__calc9 - __calc10);
                    ctx.N = (int)__calc11 < 0;
                    ctx.Z = __calc11 == 0u;
                    ctx.C = __calc9 >= __calc10;
                    ctx.V = (int)((__calc9 ^ __calc10) & (__calc9 ^ __calc11)) < 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 76 - 74;
                        ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R13 + 88u);
                    }
                    ctx.R1 = ctx.R1 >> 16;
                    if (ctx.Z)
                    {
                        ctx.R0 = ctx.R0 | 32768u;
                    }
                    if (ctx.Z)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 90 - 76;
                        NTRModern.ARM7.Memory.Write16(ctx.R13 + 88u, (ushort)(ctx.R0));
                    }
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R13 + 88u);
                    // FUN_027E31D8 receives R0 = SP+92, R1 = R6 & 0xFFFF, R2 = the SP+88 halfword
                    // and R3 = the word at R9+124.
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R9 + 124u);
                    ctx.R0 = ctx.R13 + 92u;
                    NTRModern.ARM7.Scheduler.Cycles += 112 - 90;
                    ctx.R14 = 0x27E7494;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x27E7494u);
                    Funcs.FUN_027E31D8(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x27E7494u)) return;
                }
            // Epilogue: drops the 604-byte frame and pops R4–R11 and R14 from the next 9 words,
            // leaving R13 36 bytes higher. The popped R14 is the jump target.
            Label_00000002:
                uint __addr;
                uint target;
                do
                {
                    NTRModern.ARM7.Scheduler.Cycles += 126 - 112;
                    ctx.R13 = ctx.R13 + 604u;
                    __addr = ctx.R13;
                    uint rbase0 = __addr;
                    ctx.R4 = NTRModern.ARM7.Memory.Read32(__addr); __addr += 4u;
                    ctx.R5 = NTRModern.ARM7.Memory.Read32(__addr); __addr += 4u;
                    ctx.R6 = NTRModern.ARM7.Memory.Read32(__addr); __addr += 4u;
                    ctx.R7 = NTRModern.ARM7.Memory.Read32(__addr); __addr += 4u;
                    ctx.R8 = NTRModern.ARM7.Memory.Read32(__addr); __addr += 4u;
                    ctx.R9 = NTRModern.ARM7.Memory.Read32(__addr); __addr += 4u;
                    ctx.R10 = NTRModern.ARM7.Memory.Read32(__addr); __addr += 4u;
                    ctx.R11 = NTRModern.ARM7.Memory.Read32(__addr); __addr += 4u;
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(__addr); __addr += 4u;
                    // SequentialSaving is subtracted for the 9 consecutive loads, and JumpCycles
                    // is added for the target, with bit 0 of the target passed as the flag.
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(rbase0, 9);
                    uint __popbase = rbase0;
                    ctx.R13 = __popbase + 36u;
                    target = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // A target equal to the entry return address is a normal return. Targets
                    // 0x27E7450 and 0x27E7494 are return points inside this method, so execution
                    // re-enters it at Label_00000000 or repeats this epilogue.
                    if ((target & 0xFFFFFFFEu) == returnAddress__LR_)
                    {
                        goto Label_00000003;
                    }
                    else if ((target & 0xFFFFFFFEu) == 0x27E7450u)
                    {
                        goto Label_00000000;
                    }
                } while ((target & 0xFFFFFFFEu) == 0x27E7494u);
                // Any other target from 0x27E7442 up to 0x27E749F raises JumpError. Lower
                // addresses wrap around in the unsigned subtraction and so fail the < 94 test.
                if ((((target & 0xFFFFFFFEu) - 0x27E7442u) < 94u))
                {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E7440", 0x27E749Cu, target);
                }
                // Targets outside the method go through IndirectJump, then through TailJump with
                // the popped R14 and the entry return address.
                uint tail_target0 = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM7.Recomp.TailJump(ctx, tail_target0, returnAddress__LR_);
            // On return to the caller, bit 0 of R14 is copied into CPSR bit 5, the ARM Thumb-state
            // bit. All other CPSR bits are kept.
            Label_00000003:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
        }
    }
}
