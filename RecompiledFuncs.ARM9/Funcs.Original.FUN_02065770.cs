/*
 * Runs one guest ARM routine on the emulated context. It saves R3–R7 and LR, reserves a 96-byte
 * local area, makes an indirect call through a pointer and then a lookup call, and, depending on
 * the returned record and on flag bits in a halfword table, runs a fixed chain of calls that set
 * up and update state for one index. R0 comes back as 1 when that chain ran and 0 when a check
 * stopped it early. Every guest call is followed by an unwinding check, and each anchor label is a
 * resume point, so the labels must stay in step with the addresses listed in the entry and
 * epilogue switches. Cycle costs are added to Scheduler.Cycles block by block, and due scheduler
 * events are serviced at the entry block and at the success exit.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02065770(RecompContext ctx)
            {
                // Reports entry at this routine's address before any resume or cycle bookkeeping
                // is done.
                Recomp.NoteEntry(33970032);
                // Caller's return address with the Thumb bit cleared; the epilogue compares the
                // popped LR against it to tell a normal return from a jump elsewhere.
                uint lrBase = ctx.R14 & ~1u;
                // On a pending resume, each TakePendingResume call tests one saved address and
                // jumps into the body at the matching anchor, skipping the prologue entirely. If
                // none matches, execution falls through to a fresh entry. Each listed address is
                // either the point just after a call or a branch target inside this routine.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33970050)) goto anchor_L0;
                    if (Recomp.TakePendingResume(33970068)) goto anchor_L1;
                    if (Recomp.TakePendingResume(33970078)) goto anchor_L2;
                    if (Recomp.TakePendingResume(33970080)) goto anchor_L3;
                    if (Recomp.TakePendingResume(33970096)) goto anchor_L4;
                    if (Recomp.TakePendingResume(33970108)) goto anchor_L5;
                    if (Recomp.TakePendingResume(33970126)) goto anchor_L6;
                    if (Recomp.TakePendingResume(33970132)) goto anchor_L7;
                    if (Recomp.TakePendingResume(33970140)) goto anchor_L8;
                    if (Recomp.TakePendingResume(33970148)) goto anchor_L9;
                    if (Recomp.TakePendingResume(33970164)) goto anchor_L10;
                    if (Recomp.TakePendingResume(33970190)) goto anchor_L11;
                    if (Recomp.TakePendingResume(33970200)) goto anchor_L12;
                    if (Recomp.TakePendingResume(33970206)) goto anchor_L13;
                    if (Recomp.TakePendingResume(33970212)) goto anchor_L14;
                    if (Recomp.TakePendingResume(33970218)) goto anchor_L15;
                    if (Recomp.TakePendingResume(33970226)) goto anchor_L16;
                    if (Recomp.TakePendingResume(33970260)) goto anchor_L17;
                    if (Recomp.TakePendingResume(33970266)) goto anchor_L18;
                    if (Recomp.TakePendingResume(33970288)) goto anchor_L19;
                    if (Recomp.TakePendingResume(33970328)) goto anchor_L20;
                    if (Recomp.TakePendingResume(33970340)) goto anchor_L21;
                    if (Recomp.TakePendingResume(33970350)) goto anchor_L22;
                    if (Recomp.TakePendingResume(33970354)) goto anchor_L23;
                    if (Recomp.TakePendingResume(33970378)) goto anchor_L24;
                    if (Recomp.TakePendingResume(33970398)) goto anchor_L25;
                    if (Recomp.TakePendingResume(33970400)) goto anchor_L26;
                    if (Recomp.TakePendingResume(33970402)) goto anchor_L27;
                }
                // Charges fetch cycles for the entry block. Every later block adds its own fetch
                // cost the same way, and each ReadWordCycles call charges the word load that
                // supplies the constant assigned right after it.
                Scheduler.Cycles += CPUTiming.FetchCycles(33970016, 8, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33970048, 1, true);
                Recomp.NoteBlock(ctx, 33970032);
                // Events are only serviced at block boundaries, and only once the running cycle
                // count has reached the next scheduled event.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33970032); }
                // Push of R3–R7 and LR: six words are stored upward from SP−24, so the saved LR
                // sits at the highest address, which matches the order in which the epilogue reads
                // them back.
                uint oldR13 = ctx.R13;
                uint tmp = oldR13 - 24;
                Memory.Write32(tmp, ctx.R3);
                Memory.Write32(tmp + 4, ctx.R4);
                Memory.Write32(tmp + 8, ctx.R5);
                Memory.Write32(tmp + 12, ctx.R6);
                Memory.Write32(tmp + 16, ctx.R7);
                Memory.Write32(tmp + 20, ctx.R14);
                // Stores after the first are sequential, so the saving for six sequential words is
                // taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 6, true);
                ctx.R13 = oldR13 - 24;
                // Reserves 96 bytes of locals below the saved registers, for a 120-byte frame in
                // all. Offsets 0–12 serve as outgoing stack arguments, 16 and 20 hold call
                // results, 24 is a result slot, and 28 and 80 are areas passed to callees by
                // address.
                ctx.R13 -= 96;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970408);
                ctx.R4 = 35244460;
                ctx.R0 = 0;
                // Zeroes the slot at SP+24 before its address is handed to the lookup call below.
                // If nothing writes it, it reads back as zero at the check after that call.
                Memory.Write32(ctx.R13 + 24, ctx.R0);
                // A flag-setting move, done as an add of zero. With a zero operand the sum equals
                // the source, so C and V always come out false and only N and Z depend on the
                // value. The same pattern recurs in every l*Sum block below.
                uint entrySrc = ctx.R4;
                uint entryImm = 0;
                uint entrySum=unchecked(entrySrc+entryImm);
                ctx.N = (int)(entrySum) < 0; ctx.Z = entrySum == 0; 
                ctx.C = entrySum < entrySrc;
                ctx.V = (int)((entrySrc ^ entrySum) & (entryImm ^ entrySum)) < 0;
                ctx.R0 = entrySum;
                // Indirect call: loads the word stored at R0's address, then the word 28 bytes
                // into what that points at, and calls it as code via LookupFunc. The low bit of
                // the target selects the jump cost mode.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 28);
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
                // The return address is the resume point 33970050 plus one; the set low bit marks
                // a Thumb-state return, the same encoding the epilogue decodes.
                ctx.R14 = 33970051;
                Recomp.LookupFunc(ctx.R1)(ctx);
                // Unlike the direct calls below, this call is not wrapped in PushActiveCall. If an
                // unwind is in progress and cannot resume here, the routine returns at once and
                // leaves its frame on the guest stack as it is.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970050)) return;
                anchor_L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970048, 9, true);
                // The indirect call's result becomes the third argument. Under the ARM calling
                // convention R0–R3 carry the first four arguments and the fifth goes at [SP], here
                // 257. R3 points at the zeroed slot SP+24.
                ctx.R2 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970412);
                ctx.R0 = 257;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970416);
                ctx.R1 = 35242104;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 100);
                uint l0Src = ctx.R4;
                uint l0Imm = 0;
                uint l0Sum=unchecked(l0Src+l0Imm);
                ctx.N = (int)(l0Sum) < 0; ctx.Z = l0Sum == 0; 
                ctx.C = l0Sum < l0Src;
                ctx.V = (int)((l0Src ^ l0Sum) & (l0Imm ^ l0Sum)) < 0;
                ctx.R0 = l0Sum;
                ctx.R3 = ctx.R13 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(34352888, true);
                ctx.R14 = 33970069;
                // PushActiveCall and PopActiveCall bracket each direct call with its return point.
                // The IsUnwinding check after the call follows the same rule as after the indirect
                // call.
                Recomp.PushActiveCall(33970068);
                FUN_020C2EF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970068)) return;
                anchor_L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970048, 2, true);
                // Compares R0 with zero. C is always set because any unsigned value is at least
                // zero. A zero result goes to the failure path that returns 0.
                uint l1Val = ctx.R0;
                uint l1Imm = 0;
                uint l1Diff=unchecked(l1Val-l1Imm);
                ctx.Z = l1Diff == 0; 
                ctx.C = l1Val >= l1Imm;
                ctx.V = (int)((l1Val ^ l1Imm) & (l1Val ^ l1Diff)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33970078, true);
                }
                else
                {
                    // With a nonzero result, the slot at SP+24 must still be zero for the routine
                    // to go on; any nonzero value there also leads to the return-0 path.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33970048, 3, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 24);
                    uint l1OutVal = ctx.R1;
                    uint l1OutImm = 0;
                    uint l1OutDiff=unchecked(l1OutVal-l1OutImm);
                    ctx.Z = l1OutDiff == 0; 
                    ctx.C = l1OutVal >= l1OutImm;
                    ctx.V = (int)((l1OutVal ^ l1OutImm) & (l1OutVal ^ l1OutDiff)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33970080, true);
                        goto anchor_L3;
                    }
                }
                // Shared failure exit: branches to the block that returns 0.
                anchor_L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970048, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33970400, true);
                goto anchor_L26;
                anchor_L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970080, 7, true);
                // R0 still holds the lookup result, and its halfword at offset 34 is the index
                // kept in R5 from here on. Each table entry at R6 is 16 bytes, so index 3 gives
                // offset 48 in R4.
                ctx.R5 = Loads.Halfword(ctx.R0 + 34);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970420);
                ctx.R6 = 35243164;
                ctx.R4 = ctx.R5 << 4;
                ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R4);
                // Shifting left by 23 and then right by 31 isolates bit 8 of the entry's first
                // halfword. If that bit is clear, control goes to the alternate path at
                // anchor_L23.
                ctx.R1 = ctx.R0 << 23;
                uint l3Bit = (uint)ctx.R1 >> (int)31;
                ctx.Z = l3Bit == 0; 
                ctx.R1 = (uint)l3Bit;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33970096, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33970080, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33970354, true);
                    goto anchor_L23;
                }
                anchor_L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970080, 3, true);
                // R0 still holds the entry halfword, and shifting by 31 both ways keeps only bit
                // 0. C takes bit 30 of the shifted value, which is always zero after a left shift
                // by 31. If bit 0 is clear, control also goes to anchor_L23.
                ctx.R0 = ctx.R0 << 31;
                uint l4Bit = (uint)ctx.R0 >> (int)31;
                ctx.N = (int)(l4Bit) < 0; ctx.Z = l4Bit == 0; 
                ctx.C = (ctx.R0 & 1073741824) != 0;
                ctx.R0 = (uint)l4Bit;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33970354, true);
                    goto anchor_L23;
                }
                // Bit 0 is set: FUN_020624A8 is called with a constant in R0, and its result is
                // kept at SP+16 for the first FUN_0206FC38 call below.
                Scheduler.Cycles += CPUTiming.FetchCycles(33970080, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970424);
                ctx.R0 = 2531258039;
                Scheduler.Cycles += CPUTiming.JumpCycles(33957032, true);
                ctx.R14 = 33970109;
                Recomp.PushActiveCall(33970108);
                FUN_020624A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970108)) return;
                anchor_L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970080, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33970112, 7, true);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970428);
                ctx.R0 = 598;
                // R7 becomes index × 598, the stride of a second table, so index 2 gives 1196. The
                // halfword at that offset is passed along with the area at SP+80.
                uint l5Src = ctx.R5;
                uint l5Imm = 0;
                uint l5Sum=unchecked(l5Src+l5Imm);
                ctx.C = l5Sum < l5Src;
                ctx.V = (int)((l5Src ^ l5Sum) & (l5Imm ^ l5Sum)) < 0;
                ctx.R7 = l5Sum;
                uint l5Product = unchecked(ctx.R0 * ctx.R7);
                ctx.R7 = l5Product;
                ctx.N = (int)(l5Product) < 0; ctx.Z = l5Product == 0; 
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970432);
                ctx.R1 = 35265440;
                ctx.R0 = ctx.R13 + 80;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
                ctx.R14 = 33970127;
                Recomp.PushActiveCall(33970126);
                FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970126)) return;
                anchor_L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970112, 3, true);
                // The same area at SP+80 goes to FUN_020750A0. Its result becomes R1 for
                // FUN_02025A28, with R0 = 0.
                ctx.R0 = ctx.R13 + 80;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
                ctx.R14 = 33970133;
                Recomp.PushActiveCall(33970132);
                FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970132)) return;
                anchor_L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970112, 4, true);
                uint l7Src = ctx.R0;
                uint l7Imm = 0;
                uint l7Sum=unchecked(l7Src+l7Imm);
                ctx.C = l7Sum < l7Src;
                ctx.V = (int)((l7Src ^ l7Sum) & (l7Imm ^ l7Sum)) < 0;
                ctx.R1 = l7Sum;
                uint l7Zero = 0;
                ctx.N = (int)(l7Zero) < 0;
                ctx.Z = l7Zero == 0;
                ctx.R0 = l7Zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
                ctx.R14 = 33970141;
                Recomp.PushActiveCall(33970140);
                FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970140)) return;
                anchor_L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970112, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33970144, 2, true);
                // FUN_020CCD64 is called with both arguments zero.
                ctx.R0 = 0;
                uint l8Zero = 0;
                ctx.N = (int)(l8Zero) < 0;
                ctx.Z = l8Zero == 0;
                ctx.R1 = l8Zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(34393444, true);
                ctx.R14 = 33970149;
                Recomp.PushActiveCall(33970148);
                FUN_020CCD64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970148)) return;
                anchor_L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970144, 8, true);
                // FUN_020CCAA0 takes 64, 0, 0 and 16 in R0–R3 and a zero fifth argument at [SP].
                ctx.R0 = 0;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 64;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint l9Size = (uint)16;
                ctx.N = (int)(l9Size) < 0;
                ctx.Z = l9Size == 0;
                ctx.R3 = l9Size;
                Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
                ctx.R14 = 33970165;
                Recomp.PushActiveCall(33970164);
                FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970164)) return;
                anchor_L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970144, 6, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33970176, 7, true);
                // The stack arguments at SP..SP+12 are 0, 0, 1 and 0, and the register arguments
                // are the saved result, then 0, 1 and 0. The two later FUN_0206FC38 calls use the
                // same layout.
                ctx.R0 = 0;
                Memory.Write32(ctx.R13, ctx.R0);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 1;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                // Reloads the FUN_020624A8 result from SP+16, because R0 is overwritten by the
                // calls in between.
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R1 = 0;
                ctx.R2 = 1;
                uint l10Zero = 0;
                ctx.N = (int)(l10Zero) < 0;
                ctx.Z = l10Zero == 0;
                ctx.R3 = l10Zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(34012216, true);
                ctx.R14 = 33970191;
                Recomp.PushActiveCall(33970190);
                FUN_0206FC38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970190)) return;
                anchor_L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970176, 5, true);
                // FUN_02024700(8, 3, 0) here is matched later by FUN_02024758(8, 3). Between them,
                // FUN_0205F034 is called with 0, FUN_020D1EE0 with the index, and then
                // FUN_0205F034 with 1.
                ctx.R0 = 8;
                ctx.R1 = 3;
                uint l11Zero = 0;
                ctx.N = (int)(l11Zero) < 0;
                ctx.Z = l11Zero == 0;
                ctx.R2 = l11Zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
                ctx.R14 = 33970201;
                Recomp.PushActiveCall(33970200);
                FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970200)) return;
                anchor_L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970176, 3, true);
                uint l12Zero = 0;
                ctx.N = (int)(l12Zero) < 0;
                ctx.Z = l12Zero == 0;
                ctx.R0 = l12Zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(33943604, true);
                ctx.R14 = 33970207;
                Recomp.PushActiveCall(33970206);
                FUN_0205F034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970206)) return;
                anchor_L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970176, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33970208, 2, true);
                uint l13Src = ctx.R5;
                uint l13Imm = 0;
                uint l13Sum=unchecked(l13Src+l13Imm);
                ctx.N = (int)(l13Sum) < 0; ctx.Z = l13Sum == 0; 
                ctx.C = l13Sum < l13Src;
                ctx.V = (int)((l13Src ^ l13Sum) & (l13Imm ^ l13Sum)) < 0;
                ctx.R0 = l13Sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(34414304, true);
                ctx.R14 = 33970213;
                Recomp.PushActiveCall(33970212);
                FUN_020D1EE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970212)) return;
                anchor_L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970208, 3, true);
                uint l14One = 1;
                ctx.N = (int)(l14One) < 0;
                ctx.Z = l14One == 0;
                ctx.R0 = l14One;
                Scheduler.Cycles += CPUTiming.JumpCycles(33943604, true);
                ctx.R14 = 33970219;
                Recomp.PushActiveCall(33970218);
                FUN_0205F034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970218)) return;
                anchor_L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970208, 4, true);
                ctx.R0 = 8;
                uint l15Three = 3;
                ctx.N = (int)(l15Three) < 0;
                ctx.Z = l15Three == 0;
                ctx.R1 = l15Three;
                Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
                ctx.R14 = 33970227;
                Recomp.PushActiveCall(33970226);
                FUN_02024758(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970226)) return;
                anchor_L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970208, 4, true);
                // Tests bit 9 of the first table entry's halfword by shifting 22 left and 31
                // right. If it is set, control skips to anchor_L19 and neither optional call pair
                // runs.
                ctx.R0 = Loads.Halfword(ctx.R6);
                ctx.R0 = ctx.R0 << 22;
                uint l16Bit = (uint)ctx.R0 >> (int)31;
                ctx.Z = l16Bit == 0; 
                ctx.R0 = (uint)l16Bit;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33970288, true);
                    goto anchor_L19;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33970208, 2, true);
                    // With bit 9 clear, index 0 first gets an extra FUN_020C9F60 call; any other
                    // index goes straight to anchor_L17.
                    uint l16Val = ctx.R5;
                    uint l16Imm = 0;
                    uint l16Diff=unchecked(l16Val-l16Imm);
                    ctx.N = (int)(l16Diff) < 0; ctx.Z = l16Diff == 0; 
                    ctx.C = l16Val >= l16Imm;
                    ctx.V = (int)((l16Val ^ l16Imm) & (l16Val ^ l16Diff)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33970260, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33970208, 1, true);
                        Scheduler.Cycles += CPUTiming.FetchCycles(33970240, 10, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33970436);
                        // R3 = (halfword at offset 36 + 2) × 10, so a halfword of 3 gives 50. That
                        // product is both the offset into the table at 34502416 and the fourth
                        // argument, with 1 and 33 in R0 and R1.
                        ctx.R2 = 34500992;
                        ctx.R3 = 10;
                        ctx.R2 = Loads.Halfword(ctx.R2 + 36);
                        ctx.R0 = 1;
                        ctx.R1 = 33;
                        uint l16Src = ctx.R2;
                        uint l16Add = 2;
                        uint l16Sum=unchecked(l16Src+l16Add);
                        ctx.C = l16Sum < l16Src;
                        ctx.V = (int)((l16Src ^ l16Sum) & (l16Add ^ l16Sum)) < 0;
                        ctx.R2 = l16Sum;
                        uint l16Product = unchecked(ctx.R2 * ctx.R3);
                        ctx.R3 = l16Product;
                        ctx.N = (int)(l16Product) < 0; ctx.Z = l16Product == 0; 
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33970440);
                        ctx.R2 = 34502416;
                        ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R3);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34381664, true);
                        ctx.R14 = 33970261;
                        Recomp.PushActiveCall(33970260);
                        FUN_020C9F60(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970260)) return;
                    }
                }
                anchor_L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970240, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970444);
                // The same FUN_020624A8 then FUN_0206FC38 pair as before, but with a different
                // constant, and the result is passed straight on in R0.
                ctx.R0 = 265731853;
                Scheduler.Cycles += CPUTiming.JumpCycles(33957032, true);
                ctx.R14 = 33970267;
                Recomp.PushActiveCall(33970266);
                FUN_020624A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970266)) return;
                anchor_L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970240, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33970272, 8, true);
                ctx.R2 = 0;
                Memory.Write32(ctx.R13, ctx.R2);
                Memory.Write32(ctx.R13 + 4, ctx.R2);
                ctx.R1 = 1;
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                Memory.Write32(ctx.R13 + 12, ctx.R2);
                ctx.R1 = 0;
                ctx.R2 = 1;
                uint l18Zero = 0;
                ctx.N = (int)(l18Zero) < 0;
                ctx.Z = l18Zero == 0;
                ctx.R3 = l18Zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(34012216, true);
                ctx.R14 = 33970289;
                Recomp.PushActiveCall(33970288);
                FUN_0206FC38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970288)) return;
                anchor_L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970272, 8, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33970304, 7, true);
                // Clears bit 8 of the entry halfword (mask 0xFFFFFEFF), which is the bit tested at
                // anchor_L3, and writes the halfword back as 16 bits.
                ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970448);
                ctx.R0 = 4294967039;
                ctx.R0 = ctx.R0 & ctx.R1;
                Memory.Write16(ctx.R6 + ctx.R4, (ushort)(ctx.R0));
                // R4 = 35245740 + index × 320, built as (index + index × 4) × 64, so index 2 gives
                // offset 640. The halfword at offset 24 of that record is set to 8, and R4 is kept
                // for FUN_0205D78C.
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970452);
                ctx.R1 = 35245740;
                ctx.R0 = ctx.R0 << 6;
                ctx.R4 = ctx.R1 + ctx.R0;
                ctx.R0 = 8;
                Memory.Write16(ctx.R4 + 24, (ushort)(ctx.R0));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970416);
                // If the halfword at offset 30 of the fixed block is zero, the FUN_0205B030,
                // FUN_0205BE10 and FUN_0205D78C calls are skipped and the routine returns 1.
                ctx.R0 = 35242104;
                ctx.R0 = Loads.Halfword(ctx.R0 + 30);
                uint l19Val = ctx.R0;
                uint l19Imm = 0;
                uint l19Diff=unchecked(l19Val-l19Imm);
                ctx.N = (int)(l19Diff) < 0; ctx.Z = l19Diff == 0; 
                ctx.C = l19Val >= l19Imm;
                ctx.V = (int)((l19Val ^ l19Imm) & (l19Val ^ l19Diff)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33970350, true);
                    goto anchor_L22;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33970304, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33970432);
                    ctx.R1 = 35265440;
                    // R7 still holds index × 598 from anchor_L5; the halfword at that offset of
                    // the second table is passed with the area at SP+28.
                    ctx.R0 = ctx.R13 + 28;
                    ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R7);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33927216, true);
                    ctx.R14 = 33970329;
                    Recomp.PushActiveCall(33970328);
                    FUN_0205B030(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970328)) return;
                }
                anchor_L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970304, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33970336, 2, true);
                // Reads the byte at SP+78 and passes SP+20, whose word is read back afterwards as
                // the third argument to FUN_0205D78C.
                ctx.R0 = ctx.R13 + 60;
                ctx.R0 = Memory.Read8(ctx.R0 + 18);
                ctx.R1 = ctx.R13 + 20;
                uint l20Zero = 0;
                ctx.N = (int)(l20Zero) < 0;
                ctx.Z = l20Zero == 0;
                ctx.R2 = l20Zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(33930768, true);
                ctx.R14 = 33970341;
                Recomp.PushActiveCall(33970340);
                FUN_0205BE10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970340)) return;
                anchor_L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970336, 5, true);
                // FUN_0205BE10's result moves to R1 so that R0 can carry the record pointer kept
                // in R4.
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 20);
                uint l21Src = ctx.R4;
                uint l21Imm = 0;
                uint l21Sum=unchecked(l21Src+l21Imm);
                ctx.N = (int)(l21Sum) < 0; ctx.Z = l21Sum == 0; 
                ctx.C = l21Sum < l21Src;
                ctx.V = (int)((l21Src ^ l21Sum) & (l21Imm ^ l21Sum)) < 0;
                ctx.R0 = l21Sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(33937292, true);
                ctx.R14 = 33970351;
                Recomp.PushActiveCall(33970350);
                FUN_0205D78C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970350)) return;
                anchor_L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970336, 2, true);
                // Success exit: services any due events, then sets R0 = 1 and leaves through the
                // shared epilogue.
                Recomp.NoteBlock(ctx, 33970350);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33970350); }
                uint l22One = 1;
                ctx.N = (int)(l22One) < 0;
                ctx.Z = l22One == 0;
                ctx.R0 = l22One;
                Scheduler.Cycles += CPUTiming.JumpCycles(33970402, true);
                goto anchor_L27;
                anchor_L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970336, 5, true);
                // Alternate path, taken when bit 8 was clear or bit 0 was clear. It returns 0 if
                // bit 9 of the first entry is set, or if bit 0 of this index's entry is clear. C
                // here takes bit 30 of the shifted value, which is bit 8 of the halfword.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970420);
                ctx.R0 = 35243164;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 << 22;
                uint l23Bit = (uint)ctx.R0 >> (int)31;
                ctx.Z = l23Bit == 0; 
                ctx.C = (ctx.R0 & 1073741824) != 0;
                ctx.R0 = (uint)l23Bit;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33970400, true);
                    goto anchor_L26;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33970336, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33970368, 2, true);
                ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R4);
                ctx.R0 = ctx.R0 << 31;
                uint l23Flag = (uint)ctx.R0 >> (int)31;
                ctx.N = (int)(l23Flag) < 0; ctx.Z = l23Flag == 0; 
                ctx.C = (ctx.R0 & 1073741824) != 0;
                ctx.R0 = (uint)l23Flag;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33970400, true);
                    goto anchor_L26;
                }
                // Both checks passed: the FUN_020624A8/FUN_0206FC38 pair runs with the second
                // constant, then control joins the success exit.
                Scheduler.Cycles += CPUTiming.FetchCycles(33970368, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970444);
                ctx.R0 = 265731853;
                Scheduler.Cycles += CPUTiming.JumpCycles(33957032, true);
                ctx.R14 = 33970379;
                Recomp.PushActiveCall(33970378);
                FUN_020624A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970378)) return;
                anchor_L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970368, 10, true);
                ctx.R1 = 0;
                Memory.Write32(ctx.R13, ctx.R1);
                Memory.Write32(ctx.R13 + 4, ctx.R1);
                ctx.R2 = 1;
                Memory.Write32(ctx.R13 + 8, ctx.R2);
                ctx.R2 = 1;
                uint l24Zero = 0;
                ctx.N = (int)(l24Zero) < 0;
                ctx.Z = l24Zero == 0;
                ctx.R3 = l24Zero;
                // The fourth stack argument is stored after R3 is set, and its value comes from
                // R1, which is still zero.
                Memory.Write32(ctx.R13 + 12, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34012216, true);
                ctx.R14 = 33970399;
                Recomp.PushActiveCall(33970398);
                FUN_0206FC38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970398)) return;
                anchor_L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970368, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33970350, true);
                goto anchor_L22;
                anchor_L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970400, 1, true);
                // Failure exit: R0 = 0, then control falls into the epilogue.
                uint l26Zero = 0;
                ctx.N = (int)(l26Zero) < 0;
                ctx.Z = l26Zero == 0;
                ctx.R0 = l26Zero;
                // Epilogue: drops the 96-byte locals, reloads R3–R7 and LR from the six words
                // pushed at entry, and restores SP to its value on entry.
                anchor_L27:
                uint pop_lr;
                do
                {
                    // One extra cycle is charged on top of the fetch cost of the return block.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33970400, 2, true);
                    ctx.R13 = ctx.R13 + 96;
                    uint pop_addr = ctx.R13;
                    uint pop_tmp = pop_addr;
                    ctx.R3 = Memory.Read32(pop_tmp);
                    ctx.R4 = Memory.Read32(pop_tmp + 4);
                    ctx.R5 = Memory.Read32(pop_tmp + 8);
                    ctx.R6 = Memory.Read32(pop_tmp + 12);
                    ctx.R7 = Memory.Read32(pop_tmp + 16);
                    pop_lr = Memory.Read32(pop_tmp + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_tmp, 6, false);
                    ctx.R13 = pop_addr + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(pop_lr, (pop_lr & 1) != 0);
                    {
                        // A popped LR equal to the entry LR, with the Thumb bit ignored, is a
                        // normal return to the caller.
                        if ((pop_lr & ~1u) == lrBase) goto return_cleanup;
                        uint lr_target = pop_lr & ~1u;
                        // A popped LR that names a label inside this routine is taken as a branch
                        // to that label, so resumed or redirected control continues here.
                        switch (lr_target)
                        {
                            case 33970050: goto anchor_L0;
                            case 33970078: goto anchor_L2;
                            case 33970080: goto anchor_L3;
                            case 33970096: goto anchor_L4;
                            case 33970260: goto anchor_L17;
                            case 33970288: goto anchor_L19;
                            case 33970350: goto anchor_L22;
                            case 33970354: goto anchor_L23;
                            case 33970400: goto anchor_L26;
                            case 33970402: goto anchor_L27;
                            default:
                                // Any other address from 33970034 up to 33970455 lies inside this
                                // routine but at no known label, so it is reported as a jump
                                // error. The unsigned subtraction wraps addresses below the start
                                // to large values, so one compare covers both ends. Addresses
                                // outside the routine go through IndirectJump and TailJump with
                                // the caller's LR.
                                if (lr_target - 33970034u < 422u) throw Recomp.JumpError("FUN_02065770", 33970402 + 2, pop_lr);
                                uint savedLr = ctx.R14;
                                Recomp.IndirectJump(ctx, pop_lr);
                                Recomp.TailJump(ctx, savedLr, lrBase);
                                goto return_cleanup;
                        }
                    }
                } while (false);
                return_cleanup:
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((pop_lr & 1u) << 5)), 0xFFu);
                return;
            }
        }
    }
}
