/*
 * Runs four ARM7 routines against a shared RecompContext, keeping ARM7Scheduler.Cycles in step
 * with each block, call and memory burst, and calling HandleEvents on entry once Cycles reaches
 * NextEvent. Three of the methods save registers on the emulated stack at R13 before anything
 * else; FUN_037FC49C only pops a frame. All four call other Funcs methods with R14 set to a fixed
 * return address and end by comparing the popped R14 with the R14 seen on entry. Each call is
 * bracketed by PushActiveCall/PopActiveCall and followed by an IsUnwinding check, and the
 * HasPendingResume block at entry maps each recorded return address back to the block after that
 * call, so a routine can be left part-way and picked up again. FUN_037FC4F8 sets up several
 * structures and passes one to FUN_037FC634, which fills the same field offsets (116 to 132) from
 * its arguments.
 */
using ARM7Scheduler = NTRModern.ARM7.Scheduler;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using System;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Has no prologue of its own: it reads R4, R5, R6 and R7 as they were on entry, and
            /// its exit pops six words (R3 to R7, R14) from R13, so R13 must already point at such
            /// a frame. R0 is the gate: any non-zero R0 skips straight to the exit.
            /// </summary>
            public static void FUN_037FC49C(RecompContext ctx)
            {
                NoteEntry(0x037FC49C);
                // The entry return address with bit 0 cleared; the exit compares the popped R14
                // against it to decide whether this is a plain return.
                uint uVar1 = ctx.R14 & 0xfffffffe;
                // With a resume pending, jump to the block that follows the call whose return
                // address was recorded, skipping the steps that ran before the routine was left.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x037FC4C0)) goto bb_1;
                    if (TakePendingResume(0x037FC4DC)) goto bb_2;
                    if (TakePendingResume(0x037FC4E8)) goto bb_3;
                }
                ARM7Scheduler.Cycles += 4;
                NoteBlock(ctx, 0x037FC49C);
                // Events are checked only here at entry, after this block's first 4 cycles are
                // added; blocks reached through a resume skip the check.
                if (ARM7Scheduler.Cycles >= ARM7Scheduler.NextEvent) HandleEvents(ctx, 0x037FC49C);
                uint uVar2 = ctx.R0;
                uint uVar3 = 0;
                // Comparing with zero always leaves C set and V clear (x minus 0 is x, so
                // (x^0)&(x^x) is 0); only Z matters to the branch below.
                uint uVar4 = uVar2 - uVar3;
                ctx.N = (int)uVar4 < 0;
                ctx.Z = uVar4 == 0;
                ctx.C = uVar2 >= uVar3;
                ctx.V = (int)((uVar2 ^ uVar3) & (uVar2 ^ uVar4)) < 0;
                if (ctx.Z) goto bb_bb_1;
                ARM7Scheduler.Cycles += 4;
                goto bb_3;
            bb_bb_1:
                ARM7Scheduler.Cycles += 8;
                // The word at R4 is used as a function address; zero means there is nothing to
                // call.
                ctx.R2 = Word(ctx.R4);
                uint uVar5 = ctx.R2;
                uint uVar6 = 0;
                uint uVar7 = uVar5 - uVar6;
                ctx.N = (int)uVar7 < 0;
                ctx.Z = uVar7 == 0;
                ctx.C = uVar5 >= uVar6;
                ctx.V = (int)((uVar5 ^ uVar6) & (uVar5 ^ uVar7)) < 0;
                if (!ctx.Z) goto bb_bb_2;
                ARM7Scheduler.Cycles += 4;
                goto bb_1;
            bb_bb_2:
                ARM7Scheduler.Cycles += 8;
                // The optional call gets R6 and R7 as its first two arguments; LookupFunc resolves
                // R2 at run time, and bit 0 of R2 goes to JumpCycles as the mode flag.
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R7;
                ctx.R14 = 0x037FC4C0;
                uint uVar8 = ctx.R2;
                ARM7Scheduler.Cycles += CPUTiming.JumpCycles(uVar8, (uVar8 & 0x1) != 0);
                ctx.R14 = 0x037FC4C0;
                LookupFunc(uVar8).Invoke(ctx);
                // If the call left an unwind in progress and this return point is not the one
                // being resumed, return without popping, so the emulated stack is left as it is.
                if (IsUnwinding && !TryResumeAt(0x037FC4C0)) return;
            bb_1:
                ARM7Scheduler.Cycles += 8;
                // Second optional call, with its address read from R5+12 and the same R6/R7
                // arguments; zero skips to bb_2.
                ctx.R2 = Word(ctx.R5 + 12);
                uint uVar9 = ctx.R2;
                uint uVar10 = 0;
                uint uVar11 = uVar9 - uVar10;
                ctx.N = (int)uVar11 < 0;
                ctx.Z = uVar11 == 0;
                ctx.C = uVar9 >= uVar10;
                ctx.V = (int)((uVar9 ^ uVar10) & (uVar9 ^ uVar11)) < 0;
                if (!ctx.Z) goto bb_bb_3;
                ARM7Scheduler.Cycles += 4;
                goto bb_2;
            bb_bb_3:
                ARM7Scheduler.Cycles += 8;
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R7;
                ctx.R14 = 0x037FC4DC;
                uint uVar12 = ctx.R2;
                ARM7Scheduler.Cycles += CPUTiming.JumpCycles(uVar12, (uVar12 & 0x1) != 0);
                ctx.R14 = 0x037FC4DC;
                LookupFunc(uVar12).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(0x037FC4DC)) return;
            bb_2:
                ARM7Scheduler.Cycles += 6;
                // Stores R7 at R4+32 and passes it in R0 to FUN_037FCC4C; this runs whenever R0
                // was zero on entry, whether or not either optional call was made.
                ctx.R0 = ctx.R7;
                Write32(ctx.R4 + 32, ctx.R7);
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC4E8;
                PushActiveCall(0x037FC4E8);
                Funcs.FUN_037FCC4C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC4E8)) return;
            bb_3:
                uint uVar15;
                // The pop is repeated when the popped R14 is 0x037FC4E8, the return point that
                // leads to this block itself; 0x037FC4C0 and 0x037FC4DC resume their own blocks
                // instead.
                do 
                {
                    ARM7Scheduler.Cycles += 6;
                    uint uVar13 = ctx.R13;
                    uint uVar14 = uVar13;
                    ctx.R3 = Read32(uVar14);
                    ctx.R4 = Read32(uVar14 + 4);
                    ctx.R5 = Read32(uVar14 + 8);
                    ctx.R6 = Read32(uVar14 + 12);
                    ctx.R7 = Read32(uVar14 + 16);
                    ctx.R14 = Read32(uVar14 + 20);
                    // The pop charges 6 cycles up front, and SequentialSaving, given the base
                    // address and the count of six words, is then subtracted for the burst.
                    ARM7Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar14, 6);
                    ctx.R13 = uVar13 + 24;
                    uVar15 = ctx.R14;
                    ARM7Scheduler.Cycles += CPUTiming.JumpCycles(uVar15, (uVar15 & 0x1) != 0);
                    if ((uVar15 & 0xfffffffe) == uVar1) goto bb_4;
                    switch(uVar15 & 0xfffffffe)
                    {
                        case 0x037FC4C0:goto bb_1;
                        case 0x037FC4DC:goto bb_2;
                    }
                } while ((uVar15 & 0xfffffffe) == 0x037FC4E8);
                // Unsigned subtraction makes this a single range test: targets from 0x037FC49E up
                // to 0x037FC4EF throw, 0x037FC4F0 gives 82 and passes, and anything below
                // 0x037FC49E wraps to a huge value and passes too.
                if ((uVar15 & 0xfffffffe) - 0x037fc49e < 82) throw JumpError("FUN_037FC49C", 0x037FC4EC, uVar15);
                uint uVar16 = ctx.R14;
                // Any other target leaves the routine: IndirectJump runs it, then TailJump gets
                // the popped R14 and the entry return address.
                IndirectJump(ctx, uVar15);
                TailJump(ctx, uVar16, uVar1);
            bb_4:
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | ((ctx.R14 & 0x1) << 5), 255);
            }

            /// <summary>
            /// Sets up only once: the word at offset 12 of the structure addressed by the word at
            /// 0x037FC5FC is tested and then set to 1, so a later entry finds it non-zero and only
            /// pops its frame. The setup fills fields on several structures, calls FUN_037FCAF8
            /// with R0 = 0, then passes the object whose address is read from 0x037FC628 to
            /// FUN_037FC634.
            /// </summary>
            public static void FUN_037FC4F8(RecompContext ctx)
            {
                NoteEntry(0x037FC4F8);
                uint uVar1 = ctx.R14 & 0xfffffffe;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x037FC5BC)) goto bb_1;
                    if (TakePendingResume(0x037FC5E4)) goto bb_2;
                    if (TakePendingResume(0x037FC5F4)) goto bb_3;
                }
                ARM7Scheduler.Cycles += 14;
                NoteBlock(ctx, 0x037FC4F8);
                if (ARM7Scheduler.Cycles >= ARM7Scheduler.NextEvent) HandleEvents(ctx, 0x037FC4F8);
                // Pushes R1 to R5 and R14 as six words below R13; the first two slots are later
                // overwritten with stack arguments for FUN_037FC634.
                uint uVar2 = ctx.R13;
                uint uVar3 = uVar2 - 24;
                Write32(uVar3, ctx.R1);
                Write32(uVar3 + 4, ctx.R2);
                Write32(uVar3 + 8, ctx.R3);
                Write32(uVar3 + 12, ctx.R4);
                Write32(uVar3 + 16, ctx.R5);
                Write32(uVar3 + 20, ctx.R14);
                ARM7Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3, 6);
                ctx.R13 = uVar2 - 24;
                ctx.R0 = Word(0x037FC5FC);
                ctx.R1 = Word(ctx.R0 + 12);
                uint uVar4 = ctx.R1;
                uint uVar5 = 0;
                uint uVar6 = uVar4 - uVar5;
                ctx.N = (int)uVar6 < 0;
                ctx.Z = uVar6 == 0;
                ctx.C = uVar4 >= uVar5;
                ctx.V = (int)((uVar4 ^ uVar5) & (uVar4 ^ uVar6)) < 0;
                // Zero means the setup has not run yet; a non-zero flag skips to the exit.
                if (ctx.Z) goto bb_bb_1;
                ARM7Scheduler.Cycles += 4;
                goto bb_3;
            bb_bb_1:
                ARM7Scheduler.Cycles += 112;
                ctx.R2 = Word(0x037FC600);
                ctx.R3 = 1;
                // The flag is written before any call, so a fresh entry after this point finds it
                // set.
                Write32(ctx.R0 + 12, ctx.R3);
                Write32(ctx.R0 + 8, ctx.R2);
                ctx.R1 = Word(0x037FC604);
                ctx.R2 = 16;
                // Offsets 84, 80, 72, 76 and 88 of the object at R1 get 16, 0, 1, 0 and 0; R3
                // still holds the 1 written to the flag.
                Write32(ctx.R1 + 84, ctx.R2);
                ctx.R2 = 0;
                Write32(ctx.R1 + 80, ctx.R2);
                Write32(ctx.R1 + 72, ctx.R3);
                Write32(ctx.R1 + 76, ctx.R2);
                Write32(ctx.R1 + 88, ctx.R2);
                ctx.R2 = Word(0x037FC608);
                // The same R1 object is stored at both offset 36 and offset 32 of the first
                // structure.
                Write32(ctx.R0 + 36, ctx.R1);
                Write32(ctx.R0 + 32, ctx.R1);
                uint uVar7 = ctx.R2;
                uint uVar8 = 0;
                uint uVar9 = uVar7 - uVar8;
                ctx.N = (int)uVar9 < 0;
                ctx.Z = uVar9 == 0;
                ctx.C = uVar7 >= uVar8;
                ctx.V = (int)((uVar7 ^ uVar8) & (uVar7 ^ uVar9)) < 0;
                // The loads below are taken only when R2 is signed greater than zero: against 0, V
                // is clear, so !Z && N==V means non-zero with the top bit clear. No flags are set
                // in between, so all four conditional steps share this one test.
                if (!ctx.Z && ctx.N == ctx.V) goto bb_bb_bb_1;
                ARM7Scheduler.Cycles += 2;
                ctx.R0 = Word(0x037FC60C);
            bb_bb_bb_1:
                if (ctx.Z || ctx.N != ctx.V) goto bb_bb_bb_2;
                ARM7Scheduler.Cycles += 2;
                ctx.R1 = Word(0x037FC610);
            bb_bb_bb_2:
                if (ctx.Z || ctx.N != ctx.V) goto bb_bb_bb_3;
                ARM7Scheduler.Cycles += 2;
                ctx.R0 = Word(0x037FC614);
            bb_bb_bb_3:
                ctx.R4 = 0;
                if (ctx.Z || ctx.N != ctx.V) goto bb_bb_bb_4;
                // When R2 > 0, R0 ends as word(0x037FC614) minus word(0x037FC610) before R2 is
                // subtracted; otherwise R0 still holds the first structure's address from
                // 0x037FC5FC.
                ctx.R0 = ctx.R0 - ctx.R1;
            bb_bb_bb_4:
                ctx.R3 = ctx.R0 - ctx.R2;
                ctx.R2 = Word(0x037FC610);
                ctx.R0 = Word(0x037FC614);
                ctx.R1 = Word(0x037FC604);
                // R2 becomes the difference of the same two words whatever the test gave; offsets
                // 120, 116 and 124 then get that difference, R3 and 0.
                ctx.R2 = ctx.R0 - ctx.R2;
                Write32(ctx.R1 + 120, ctx.R2);
                Write32(ctx.R1 + 116, ctx.R3);
                ctx.R0 = Word(0x037FC618);
                Write32(ctx.R1 + 124, ctx.R4);
                // The difference just stored at 120 is used as an address: the word from
                // 0x037FC618 goes 8 bytes below it, and the word from 0x037FC61C goes to the
                // address just stored at 116.
                Write32(ctx.R2 - 8, ctx.R0);
                ctx.R2 = Word(ctx.R1 + 116);
                ctx.R3 = Word(0x037FC61C);
                ctx.R0 = Word(0x037FC5FC);
                Write32(ctx.R2, ctx.R3);
                Write32(ctx.R1 + 132, ctx.R4);
                Write32(ctx.R1 + 128, ctx.R4);
                // Clears two halfwords at offsets 28 and 30 of the first structure; R4 is 0 from
                // above.
                Write16(ctx.R0 + 28, (ushort)ctx.R4);
                Write16(ctx.R0 + 30, (ushort)ctx.R4);
                ctx.R2 = Word(0x037FC620);
                ctx.R1 = Word(0x037FC624);
                ctx.R0 = ctx.R4;
                // The word from 0x037FC620 is stored at the address read from 0x037FC624 before
                // FUN_037FCAF8 is called with R0 = 0.
                Write32(ctx.R1, ctx.R2);
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC5BC;
                PushActiveCall(0x037FC5BC);
                Funcs.FUN_037FCAF8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC5BC)) return;
            bb_1:
                ARM7Scheduler.Cycles += 26;
                // FUN_037FC634 takes two more arguments on the stack, [R13] = 136 and [R13+4] =
                // 31, which it reads at its R13+32 and R13+36 after its 32-byte push. R0 = R5 is
                // the object it fills, R1 and R3 come from fixed words, and R2 = 0. These slots
                // hold the saved R1 and R2, so the exit pop loads 136 and 31 into those registers.
                ctx.R0 = 136;
                ctx.R5 = Word(0x037FC628);
                Write32(ctx.R13, ctx.R0);
                ctx.R12 = 31;
                ctx.R1 = Word(0x037FC62C);
                ctx.R3 = Word(0x037FC630);
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R4;
                Write32(ctx.R13 + 4, ctx.R12);
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC5E4;
                PushActiveCall(0x037FC5E4);
                Funcs.FUN_037FC634(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC5E4)) return;
            bb_2:
                ARM7Scheduler.Cycles += 8;
                // Overrides two fields FUN_037FC634 set: offset 84 held the 31 passed on the stack
                // and becomes 32, and offset 72 was cleared there and becomes 1.
                ctx.R0 = 32;
                Write32(ctx.R5 + 84, ctx.R0);
                ctx.R0 = 1;
                Write32(ctx.R5 + 72, ctx.R0);
            bb_3:
                do 
                {
                    ARM7Scheduler.Cycles += 6;
                    uint uVar10 = ctx.R13;
                    uint uVar11 = uVar10;
                    ctx.R1 = Read32(uVar11);
                    ctx.R2 = Read32(uVar11 + 4);
                    ctx.R3 = Read32(uVar11 + 8);
                    ctx.R4 = Read32(uVar11 + 12);
                    ctx.R5 = Read32(uVar11 + 16);
                    ctx.R14 = Read32(uVar11 + 20);
                    ARM7Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar11, 6);
                    ctx.R13 = uVar10 + 24;
                    uint uVar12 = ctx.R14;
                    ARM7Scheduler.Cycles += CPUTiming.JumpCycles(uVar12, (uVar12 & 0x1) != 0);
                    // A popped R14 equal to the entry address ends the loop as a normal return;
                    // 0x037FC5F4 is this block's own return point, so the pop repeats.
                    if ((uVar12 & 0xfffffffe) == uVar1) break;
                    if ((uVar12 & 0xfffffffe) == 0x037fc5f4) continue;
                    // This range test covers 0x037FC4FA to 0x037FC5FB: 0x037FC5FC minus 0x037FC4FA
                    // is 258, so that address passes on to IndirectJump.
                    if ((uVar12 & 0xfffffffe) - 0x037fc4fa < 258) throw JumpError("FUN_037FC4F8", 0x037FC5F8, uVar12);
                    uint uVar13 = ctx.R14;
                    IndirectJump(ctx, uVar12);
                    TailJump(ctx, uVar13, uVar1);
                    break;
                } while ((true));
                // Clears CPSR bit 5, the Thumb state bit, and copies bit 0 of R14 into it, so a
                // return to an odd address such as 0x02000001 continues in Thumb state and a
                // return to an even one continues in ARM state.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | ((ctx.R14 & 0x1) << 5), 255);
            }

            /// <summary>
            /// Fills the structure whose address arrives in R0 from the register arguments and two
            /// stack words, between calls to FUN_037FE584 and FUN_037FE598: the R0 result of the
            /// first is held in R5 and passed to the second at the end. The arguments are copied
            /// first: R0 to R9, R1 to R6, R2 to R8 and R3 to R7.
            /// </summary>
            public static void FUN_037FC634(RecompContext ctx)
            {
                NoteEntry(0x037FC634);
                uint uVar1 = ctx.R14 & 0xfffffffe;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x037FC64C)) goto bb_1;
                    if (TakePendingResume(0x037FC680)) goto bb_2;
                    if (TakePendingResume(0x037FC6C0)) goto bb_3;
                    if (TakePendingResume(0x037FC6E0)) goto bb_4;
                    if (TakePendingResume(0x037FC70C)) goto bb_5;
                    if (TakePendingResume(0x037FC718)) goto bb_6;
                }
                ARM7Scheduler.Cycles += 12;
                NoteBlock(ctx, 0x037FC634);
                if (ARM7Scheduler.Cycles >= ARM7Scheduler.NextEvent) HandleEvents(ctx, 0x037FC634);
                // Pushes R3 to R9 and R14 (32 bytes), so the caller's stack arguments then sit at
                // R13+32 and R13+36.
                uint uVar2 = ctx.R13;
                uint uVar3 = uVar2 - 32;
                Write32(uVar3, ctx.R3);
                Write32(uVar3 + 4, ctx.R4);
                Write32(uVar3 + 8, ctx.R5);
                Write32(uVar3 + 12, ctx.R6);
                Write32(uVar3 + 16, ctx.R7);
                Write32(uVar3 + 20, ctx.R8);
                Write32(uVar3 + 24, ctx.R9);
                Write32(uVar3 + 28, ctx.R14);
                ARM7Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3, 8);
                ctx.R13 = uVar2 - 32;
                ctx.R9 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R8 = ctx.R2;
                ctx.R7 = ctx.R3;
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC64C;
                PushActiveCall(0x037FC64C);
                Funcs.FUN_037FE584(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC64C)) return;
            bb_1:
                ARM7Scheduler.Cycles += 32;
                // Increments the counter at offset 24 of the structure addressed by the word at
                // 0x037FC720 and stores the new value at offset 80; a counter of 4 becomes 5 in
                // both places, and 0xFFFFFFFF wraps to 0. The second stack argument goes to offset
                // 84, and offsets 72 and 88 are cleared.
                ctx.R1 = Word(0x037FC720);
                ctx.R5 = ctx.R0;
                ctx.R2 = Word(ctx.R1 + 24);
                ctx.R0 = Word(ctx.R13 + 36);
                ctx.R2 = ctx.R2 + 1;
                Write32(ctx.R1 + 24, ctx.R2);
                ctx.R4 = 0;
                Write32(ctx.R9 + 84, ctx.R0);
                ctx.R0 = ctx.R9;
                Write32(ctx.R9 + 80, ctx.R2);
                Write32(ctx.R9 + 72, ctx.R4);
                Write32(ctx.R9 + 88, ctx.R4);
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC680;
                PushActiveCall(0x037FC680);
                Funcs.FUN_037FC388(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC680)) return;
            bb_2:
                ARM7Scheduler.Cycles += 40;
                ctx.R1 = ctx.R6;
                // Offset 120 gets the R3 argument and offset 116 gets R3 minus the first stack
                // argument; with FUN_037FC4F8's 136, an R3 of X gives X and X - 136.
                Write32(ctx.R9 + 120, ctx.R7);
                Write32(ctx.R9 + 124, ctx.R4);
                ctx.R2 = Word(ctx.R13 + 32);
                ctx.R0 = Word(0x037FC724);
                ctx.R6 = ctx.R7 - ctx.R2;
                Write32(ctx.R9 + 116, ctx.R6);
                // The word from 0x037FC724 goes 8 bytes below R3, and the word from 0x037FC728
                // goes to the low address held at offset 116. R2 = R3 - 8 is passed to
                // FUN_037FCBAC together with the object in R0 and the original R1.
                Write32(ctx.R7 - 8, ctx.R0);
                ctx.R2 = ctx.R7 - 8;
                ctx.R7 = Word(0x037FC728);
                ctx.R3 = Word(ctx.R9 + 116);
                ctx.R0 = ctx.R9;
                Write32(ctx.R3, ctx.R7);
                Write32(ctx.R9 + 132, ctx.R4);
                Write32(ctx.R9 + 128, ctx.R4);
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC6C0;
                PushActiveCall(0x037FC6C0);
                Funcs.FUN_037FCBAC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC6C0)) return;
            bb_3:
                ARM7Scheduler.Cycles += 20;
                // Offset 4 takes the original R2 argument, and offset 60 takes the word from
                // 0x037FC72C.
                Write32(ctx.R9 + 4, ctx.R8);
                // FUN_037FE800 gets R0 = 0, R1 = low address + 4 and R2 = first stack argument -
                // 12, so R1 + R2 equals R3 - 8: (X - 136 + 4) + 124 = X - 8, exactly the word
                // written below R3.
                ctx.R1 = ctx.R6 + 4;
                ctx.R2 = Word(0x037FC72C);
                ctx.R0 = ctx.R4;
                Write32(ctx.R9 + 60, ctx.R2);
                ctx.R2 = Word(ctx.R13 + 32);
                ctx.R2 = ctx.R2 - 12;
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC6E0;
                PushActiveCall(0x037FC6E0);
                Funcs.FUN_037FE800(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC6E0)) return;
            bb_4:
                ARM7Scheduler.Cycles += 22;
                // Clears seven word fields (offsets 92 to 112 and 152), then calls FUN_037FE800
                // again with R0 = 0, R1 = object + 136 and R2 = 12; offset 148 is cleared right
                // after.
                Write32(ctx.R9 + 104, ctx.R4);
                Write32(ctx.R9 + 108, ctx.R4);
                Write32(ctx.R9 + 112, ctx.R4);
                Write32(ctx.R9 + 152, ctx.R4);
                Write32(ctx.R9 + 92, ctx.R4);
                Write32(ctx.R9 + 100, ctx.R4);
                Write32(ctx.R9 + 96, ctx.R4);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R9 + 136;
                ctx.R2 = 12;
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC70C;
                PushActiveCall(0x037FC70C);
                Funcs.FUN_037FE800(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC70C)) return;
            bb_5:
                ARM7Scheduler.Cycles += 6;
                Write32(ctx.R9 + 148, ctx.R4);
                // Passes back the value FUN_037FE584 returned in R0, kept in R5 across every call
                // in between.
                ctx.R0 = ctx.R5;
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC718;
                PushActiveCall(0x037FC718);
                Funcs.FUN_037FE598(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC718)) return;
            bb_6:
                ARM7Scheduler.Cycles += 6;
                uint uVar4 = ctx.R13;
                uint uVar5 = uVar4;
                ctx.R3 = Read32(uVar5);
                ctx.R4 = Read32(uVar5 + 4);
                ctx.R5 = Read32(uVar5 + 8);
                ctx.R6 = Read32(uVar5 + 12);
                ctx.R7 = Read32(uVar5 + 16);
                ctx.R8 = Read32(uVar5 + 20);
                ctx.R9 = Read32(uVar5 + 24);
                ctx.R14 = Read32(uVar5 + 28);
                ARM7Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar5, 8);
                ctx.R13 = uVar4 + 32;
                uint uVar6 = ctx.R14;
                ARM7Scheduler.Cycles += CPUTiming.JumpCycles(uVar6, (uVar6 & 0x1) != 0);
                // No popped address re-enters a block here: apart from the entry address, any
                // target from 0x037FC636 to 0x037FC71F throws (0x037FC636 + 234 = 0x037FC720).
                if ((uVar6 & 0xfffffffe) == uVar1) goto bb_7;
                if ((uVar6 & 0xfffffffe) - 0x037fc636 < 234) throw JumpError("FUN_037FC634", 0x037FC71C, uVar6);
                uint uVar7 = ctx.R14;
                IndirectJump(ctx, uVar6);
                TailJump(ctx, uVar7, uVar1);
            bb_7:
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | ((ctx.R14 & 0x1) << 5), 255);
            }

            /// <summary>
            /// Pushes R3 and R14, calls FUN_037FE584, then calls FUN_037FC754 with R0 = the word at
            /// offset 32 of the structure addressed by the word at 0x037FC750, and R1 = 0.
            /// </summary>
            public static void FUN_037FC730(RecompContext ctx)
            {
                NoteEntry(0x037FC730);
                uint uVar1 = ctx.R14 & 0xfffffffe;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x037FC738)) goto bb_1;
                    if (TakePendingResume(0x037FC748)) goto bb_2;
                }
                ARM7Scheduler.Cycles += 4;
                NoteBlock(ctx, 0x037FC730);
                if (ARM7Scheduler.Cycles >= ARM7Scheduler.NextEvent) HandleEvents(ctx, 0x037FC730);
                uint uVar2 = ctx.R13;
                uint uVar3 = uVar2 - 8;
                Write32(uVar3, ctx.R3);
                Write32(uVar3 + 4, ctx.R14);
                ARM7Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3, 2);
                ctx.R13 = uVar2 - 8;
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC738;
                PushActiveCall(0x037FC738);
                Funcs.FUN_037FE584(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC738)) return;
            bb_1:
                ARM7Scheduler.Cycles += 12;
                // The R0 returned by FUN_037FE584 is overwritten here without being used.
                ctx.R0 = Word(0x037FC750);
                ctx.R1 = 0;
                ctx.R0 = Word(ctx.R0 + 32);
                ARM7Scheduler.Cycles += 4;
                ctx.R14 = 0x037FC748;
                PushActiveCall(0x037FC748);
                Funcs.FUN_037FC754(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FC748)) return;
            bb_2:
                ARM7Scheduler.Cycles += 6;
                uint uVar4 = ctx.R13;
                uint uVar5 = uVar4;
                ctx.R3 = Read32(uVar5);
                ctx.R14 = Read32(uVar5 + 4);
                ARM7Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar5, 2);
                ctx.R13 = uVar4 + 8;
                uint uVar6 = ctx.R14;
                ARM7Scheduler.Cycles += CPUTiming.JumpCycles(uVar6, (uVar6 & 0x1) != 0);
                if ((uVar6 & 0xfffffffe) == uVar1) goto bb_3;
                // Targets from 0x037FC732 to 0x037FC74F throw, since 0x037FC732 + 30 = 0x037FC750;
                // any other address that is not the entry address goes through IndirectJump and
                // TailJump.
                if ((uVar6 & 0xfffffffe) - 0x037fc732 < 30) throw JumpError("FUN_037FC730", 0x037FC74C, uVar6);
                uint uVar7 = ctx.R14;
                IndirectJump(ctx, uVar6);
                TailJump(ctx, uVar7, uVar1);
            bb_3:
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | ((ctx.R14 & 0x1) << 5), 255);
            }
        }
    }
}
