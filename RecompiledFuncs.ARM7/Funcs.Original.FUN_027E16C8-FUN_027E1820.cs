/*
 * Runs a group of ARM7 routines against a RecompContext, emulated memory and a scheduler cycle
 * count that each block charges as it runs. In one chain, FUN_027E16C8 stores R4 and R14 below R13
 * and calls FUN_037FE584. FUN_027E1714 and static_2_027E16EC then take turns stepping R3 through a
 * 32-entry table of 16-byte records at offset 208 until a record with bit 15 set is found.
 * static_2_027E171C, or the end of FUN_027E1714, then calls FUN_037FE598, copies R4 to R0 and
 * reloads the saved pair. The other four routines store 16-bit values into eight halfword slots at
 * offsets 48 to 62 of a structure whose pointer is read from offset 1360. Which two slots they
 * write depends on whether the halfword at offset 392 is zero.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Address: 0x027E16C8
            public static void FUN_027E16C8(RecompContext ctx)
            {
                // returnTarget keeps R14 as it was on entry, with bit 0 cleared, so it can be
                // passed to TailJump after the hand-off at the end.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E16C8); uint returnTarget = ctx.R14 & ~1u;
                // When a resume is pending and TakePendingResume accepts 0x027E16D4, the whole
                // block up to and including the call is skipped, and execution picks up after the
                // call with the registers already in ctx.
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x027E16D4))
                {
                    // The block's cycle cost is charged up front, and due scheduler events are
                    // handled before any register or memory work.
                    NTRModern.ARM7.Scheduler.Cycles += 26;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E16C8);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E16C8);

                    // → call FUN_037FE584 at 0x037FE584
                    uint ea = ctx.R13 - 8;
                    // R4 goes to the lower word and R14 to the upper word. FUN_027E1714 and
                    // static_2_027E171C read them back from R13 in the same order after R13 has
                    // been lowered here.
                    NTRModern.ARM7.Memory.Write32(ea, ctx.R4);
                    NTRModern.ARM7.Memory.Write32(ea + 4, ctx.R14);
                    // Two consecutive word stores cost less than two separate ones, so the saving
                    // reported by SequentialSaving is taken back off the count.
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ea, 2);
                    ctx.R13 = ctx.R13 - 8;
                    // R4 starts at zero and is the value finally handed back in R0 unless the
                    // search finds a record.
                    ctx.R4 = 0;
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E16D4;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027E16D4);
                    Funcs.FUN_037FE584(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    // If an unwind is in progress and cannot resume here, the routine returns at
                    // once and leaves the saved pair on the frame.
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E16D4))
                    {
                        return;
                    }
                }

                NTRModern.ARM7.Scheduler.Cycles += 20;
                // R2 becomes the word at offset 1356 of the structure whose address is read from
                // 0x027E172C; it is the base for the record table searched later.
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027E172C);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1356);
                {
                    // Comparing R2 with 0 sets Z only when the pointer is zero.
                    uint __a = ctx.R2, __b = 0; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                // With a zero pointer no search is made: static_2_027E171C runs the closing call
                // and returns the R4 of zero in R0.
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    {
                        uint __t = ctx.R14;
                        Funcs.static_2_027E171C(ctx);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __t, returnTarget);
                        return;
                    }
                }
                NTRModern.ARM7.Scheduler.Cycles += 8;
                ctx.R3 = ctx.R4;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                {
                    uint __t = ctx.R14;
                    Funcs.FUN_027E1714(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __t, returnTarget);
                    return;
                }
            }

            // Address: 0x027E16EC
            public static void static_2_027E16EC(RecompContext ctx)
            {
                // This block is one loop step, entered only from FUN_027E1714 while R3 is below
                // 32.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E16EC); uint returnTarget = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 38;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E16EC);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E16EC);
                // Record address is R2 + R3 * 16 + 208. For example, R3 = 2 reads the word at R2 +
                // 240.
                ctx.R1 = ctx.R2 + (ctx.R3 << 4);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 208);
                {
                    // Only bit 15 of the record word is tested; Z is set when that bit is clear.
                    uint __op1 = ctx.R1; uint __op2 = 32768; uint __r = __op1 & __op2; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = false;
                }
                // The repeated !ctx.Z guards form one conditional path, taken when bit 15 is set.
                // Each guard reads the same Z, since nothing between them changes it.
                if (!ctx.Z)
                {
                    // From here R2 points at the table start rather than the structure, so R2 + R3
                    // * 16 is the matched record itself.
                    ctx.R2 = ctx.R2 + 208;
                }
                if (!ctx.Z)
                {
                    // R4 keeps the matched record's address; it later becomes the R0 result.
                    ctx.R4 = ctx.R2 + (ctx.R3 << 4);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                }
                if (!ctx.Z)
                {
                    // Clearing bit 15 before the store means the same record is not matched again
                    // on a later search.
                    ctx.R1 = ctx.R1 & ~32768u;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write32(ctx.R2 + (ctx.R3 << 4), ctx.R1);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    {
                        uint __t = ctx.R14;
                        // A match ends the search through static_2_027E171C, so only the first
                        // record with bit 15 set, in index order, is claimed.
                        Funcs.static_2_027E171C(ctx);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __t, returnTarget);
                        return;
                    }
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // No match: the next index is tried by re-entering FUN_027E1714, which checks the
                // bound before stepping again.
                ctx.R3 = ctx.R3 + 1;
                {
                    // 0x027E1714: No dedicated function; falling through into code at 0x027E1714
                    Funcs.FUN_027E1714(ctx);
                    return;
                }
            }

            // Address: 0x027E1714
            public static void FUN_027E1714(RecompContext ctx)
            {
                // This loop check is shared by the first entry from FUN_027E16C8 and every step
                // from static_2_027E16EC, so each step runs one level deeper in C# calls than the
                // last.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E1714); uint returnTarget = ctx.R14 & ~1u;
                // A resume at 0x027E1720 skips both the bound check and the call, and goes
                // straight to the tail that reloads R4 and R14.
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1720))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E1714);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E1714);
                    {
                        // Signed compare of R3 with 32. R3 = 31 gives N set, V clear, so the loop
                        // continues; R3 = 32 gives N clear, so it stops.
                        uint __a = ctx.R3, __b = 32; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                    }
                    if (ctx.N != ctx.V)    // LT
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 22;
                        {
                            uint __t = ctx.R14;
                            Funcs.static_2_027E16EC(ctx);
                            LibRecomp.ARM7.Recomp.TailJump(ctx, __t, returnTarget);
                            return;
                        }
                    }

                    // Both cycle charges apply only when the table is exhausted; R4 is still zero,
                    // so the routine returns 0 in R0.
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // → call FUN_037FE598 at 0x037FE598
                    ctx.R14 = 0x027E1720;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1720);
                    Funcs.FUN_037FE598(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1720))
                    {
                        return;
                    }
                }

                NTRModern.ARM7.Scheduler.Cycles += 14;
                // R0 receives R4, either zero or the matched record address, before R4 is
                // overwritten with its saved value.
                ctx.R0 = ctx.R4;
                uint ea = ctx.R13;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(ea);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(ea + 4);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ea, 2);
                ctx.R13 = ctx.R13 + 8;
                {
                    uint __result = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__result, (__result & 1) != 0);
                    // A reloaded R14 that differs from the entry R14 is dispatched rather than
                    // simply returned from.
                    if ((__result & ~1u) != returnTarget)
                    {
                        // The unsigned subtraction makes any address below 0x027E1716 wrap to a
                        // huge value, so one compare covers the range 0x027E1716 to 0x027E172B.
                        // Values in that range raise JumpError instead of being dispatched.
                        if ((__result & ~1u) - 0x027E1716u < 0x16)
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E1714", 0x027E1728u, __result);
                        uint __t = ctx.R14;
                        // IndirectJump runs the code at the reloaded address; TailJump then deals
                        // with the entry R14 saved in __t.
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, __result);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __t, returnTarget);
                    }
                    // Thumb bit follows bit 0 of the return address
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
                // The return here is reached both on a normal return and after an indirect
                // dispatch.
                return;
            }

            // Address: 0x027E171C
            public static void static_2_027E171C(RecompContext ctx)
            {
                // Shared exit for the zero-pointer case and a matched record. R4 holds the result:
                // zero from FUN_027E16C8, or the record address set in static_2_027E16EC.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E171C); uint returnTarget = ctx.R14 & ~1u;
                // Uses the same resume address, 0x027E1720, as FUN_027E1714, since both place the
                // same call at the same return address.
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x027E1720))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E171C);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E171C);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // → call FUN_037FE598 at 0x037FE598
                    ctx.R14 = 0x027E1720;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027E1720);
                    Funcs.FUN_037FE598(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E1720))
                    {
                        return;
                    }
                }

                NTRModern.ARM7.Scheduler.Cycles += 14;
                // R0 receives the result before the saved R4 is reloaded over it.
                ctx.R0 = ctx.R4;
                uint ea = ctx.R13;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(ea);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(ea + 4);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ea, 2);
                ctx.R13 = ctx.R13 + 8;
                {
                    uint __result = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__result, (__result & 1) != 0);
                    if ((__result & ~1u) != returnTarget)
                    {
                        // Unsigned wrap makes this one compare cover 0x027E171E to 0x027E172B; a
                        // reloaded address in that range raises JumpError.
                        if ((__result & ~1u) - 0x027E171Eu < 0xE)
                            throw LibRecomp.ARM7.Recomp.JumpError("static_2_027E171C", 0x027E1728u, __result);
                        uint __t = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, __result);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __t, returnTarget);
                    }
                    // Thumb bit follows bit 0 of the return address
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
                return;
            }

            // Address: 0x027E1730
            public static void FUN_027E1730(RecompContext ctx)
            {
                // Resets all eight halfword slots, at offsets 48 through 62 of the structure, that
                // the setter routines below write into.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E1730); uint returnTarget = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 164;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E1730);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E1730);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027E1760);
                ctx.R1 = 0;
                // The structure pointer is the word at offset 1360 of the block whose address is
                // read from 0x027E1760. The setters use the same offset, each from its own fixed
                // address.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 1360);
                // R1 is 0 throughout, so the order of the eight stores does not change the result.
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 56, (ushort)ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 58, (ushort)ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 48, (ushort)ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 50, (ushort)ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 60, (ushort)ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 62, (ushort)ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 52, (ushort)ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 54, (ushort)ctx.R1);
                {
                    uint __t = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                    if ((__t & ~1u) != returnTarget)
                    {
                        // Covers 0x027E1732 to 0x027E175F through unsigned wrap; a mismatched R14
                        // in that range raises JumpError.
                        if ((__t & ~1u) - 0x027E1732u < 0x2E)
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E1730", 0x027E175Cu, __t);
                        uint __lr = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, __t);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __lr, returnTarget);
                    }
                    // The Thumb bit in CPSR is taken from bit 0 of R14, as in the routines above.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // Address: 0x027E1764
            public static void FUN_027E1764(RecompContext ctx)
            {
                // Stores R0, capped at 512, into slots 48 and 52, and R0 + 4 into two more slots
                // chosen by the flag halfword at offset 392.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E1764); uint returnTarget = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 102;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E1764);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E1764);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027E17A8);
                // C set with Z clear means R0 is above 0x200 unsigned. For example, R0 = 700 is
                // replaced by 512, while 512 and anything smaller pass unchanged.
                uint __a8657 = ctx.R0, __b8657 = 0x200u; uint __r8657 = __a8657 - __b8657; ctx.Z = __r8657 == 0; ctx.C = __a8657 >= __b8657;
                // This load falls between the compare and the cap, and does not change the flags
                // the cap reads.
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1360);
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = 512;
                }
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 48, (ushort)ctx.R0);
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 52, (ushort)ctx.R0);
                ctx.R1 = ctx.R2 + 256;
                // Reads the halfword at R2 + 392.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 136);
                ctx.R0 = ctx.R0 + 4;
                // The shift pair keeps the low 16 bits of R0 + 4. With R0 at most 512 here, the
                // largest value is 516, which passes through unchanged.
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                {
                    uint __a = ctx.R1, __b = 0; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                // A zero halfword at offset 392 selects slots 60 and 56. A nonzero one selects
                // slots 62 and 58. Exactly one pair is written, and each store adds its own 14
                // cycles.
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 60, (ushort)ctx.R0);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 56, (ushort)ctx.R0);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 62, (ushort)ctx.R0);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 58, (ushort)ctx.R0);
                }
                {
                    uint __t = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                    if ((__t & ~1u) != returnTarget)
                    {
                        // Unsigned wrap covers 0x027E1766 to 0x027E17A7; a mismatched R14 in that
                        // range raises JumpError.
                        if ((__t & ~1u) - 0x027E1766u < 0x42)
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E1764", 0x027E17A4u, __t);
                        uint __lr = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, __t);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __lr, returnTarget);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // Address: 0x027E17AC
            public static void FUN_027E17AC(RecompContext ctx)
            {
                // Works like FUN_027E1764 with its slots swapped. The capped R0 goes to slots 54
                // and 50, and R0 + 2 goes to slots 62 and 58 when the halfword at offset 392 is
                // zero, or to 60 and 56 otherwise.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E17AC); uint returnTarget = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 102;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E17AC);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E17AC);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027E17F0);
                // The cap is the same as in FUN_027E1764: R0 = 600 becomes 512, and R0 = 300 stays
                // 300.
                uint __a8665 = ctx.R0, __b8665 = 0x200u; uint __r8665 = __a8665 - __b8665; ctx.Z = __r8665 == 0; ctx.C = __a8665 >= __b8665;
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1360);
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = 512;
                }
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 54, (ushort)ctx.R0);
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 50, (ushort)ctx.R0);
                ctx.R1 = ctx.R2 + 256;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 136);
                // The offset is 2 here, not 4. For example, a capped value of 512 stores 514 into
                // the selected pair.
                ctx.R0 = ctx.R0 + 2;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                {
                    uint __a = ctx.R1, __b = 0; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 62, (ushort)ctx.R0);
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 58, (ushort)ctx.R0);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 60, (ushort)ctx.R0);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 56, (ushort)ctx.R0);
                }
                {
                    uint __t = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                    if ((__t & ~1u) != returnTarget)
                    {
                        // Unsigned wrap covers 0x027E17AE to 0x027E17EF; a mismatched R14 in that
                        // range raises JumpError.
                        if ((__t & ~1u) - 0x027E17AEu < 0x42)
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E17AC", 0x027E17ECu, __t);
                        uint __lr = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, __t);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __lr, returnTarget);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // Address: 0x027E17F4
            public static void FUN_027E17F4(RecompContext ctx)
            {
                // Stores R0 into slot 48 with no cap, and R0 + 4 into slot 56 if the halfword at
                // offset 392 is zero, or into slot 58 otherwise.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E17F4); uint returnTarget = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 60;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E17F4);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E17F4);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027E181C);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1360);
                // With no cap, only the low 16 bits of R0 are stored by the ushort cast.
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 48, (ushort)ctx.R0);
                ctx.R1 = ctx.R2 + 256;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 136);
                ctx.R0 = ctx.R0 + 4;
                {
                    uint __a = ctx.R1, __b = 0; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 56, (ushort)ctx.R0);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 58, (ushort)ctx.R0);
                }
                {
                    uint __t = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                    if ((__t & ~1u) != returnTarget)
                    {
                        // Unsigned wrap covers 0x027E17F6 to 0x027E181B; a mismatched R14 in that
                        // range raises JumpError.
                        if ((__t & ~1u) - 0x027E17F6u < 0x26)
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E17F4", 0x027E1818u, __t);
                        uint __lr = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, __t);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __lr, returnTarget);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // Address: 0x027E1820
            public static void FUN_027E1820(RecompContext ctx)
            {
                // Same pattern as FUN_027E17F4 on the other slots: R0 goes to slot 50, and R0 + 2
                // goes to slot 58 when the halfword at offset 392 is zero, or to slot 56
                // otherwise.
                LibRecomp.ARM7.Recomp.NoteEntry(0x027E1820); uint returnTarget = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 60;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E1820);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E1820);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027E1848);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1360);
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 50, (ushort)ctx.R0);
                ctx.R1 = ctx.R2 + 256;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 136);
                // With no cap and only the ushort cast, R0 = 0xFFFF stores 0x0001 into the
                // selected slot.
                ctx.R0 = ctx.R0 + 2;
                {
                    uint __a = ctx.R1, __b = 0; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                // The zero case picks slot 58 here, whereas FUN_027E17F4 picks slot 56 in its zero
                // case.
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 58, (ushort)ctx.R0);
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 56, (ushort)ctx.R0);
                }
                {
                    uint __t = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                    if ((__t & ~1u) != returnTarget)
                    {
                        // Unsigned wrap covers 0x027E1822 to 0x027E1847; a mismatched R14 in that
                        // range raises JumpError.
                        if ((__t & ~1u) - 0x027E1822u < 0x26)
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E1820", 0x027E1844u, __t);
                        uint __lr = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, __t);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __lr, returnTarget);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

        }
    }
}
