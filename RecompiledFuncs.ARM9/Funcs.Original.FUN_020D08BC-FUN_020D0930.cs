/*
 * Translated Thumb routines that work on a structure whose word at offset 8 points to a table: a
 * count word followed by that many word entries. FUN_020D08BC walks the table, passes each nonzero
 * entry in R0 to FUN_020D0708 and zeroes its slot, then hands the table pointer (R0) and count
 * (R1) to FUN_02026CE8 and clears the offset-8 word. When that word is already zero, it only saves
 * and restores registers. The five short functions each return in R0 the entry at index R1 of the
 * same table. All of them keep registers and flags in the shared RecompContext, add fetch and jump
 * cycles to Scheduler.Cycles, and call Recomp.HandleEvents once the count reaches
 * Scheduler.NextEvent.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_020D08BC — push, loop over table entries with bl, bl, pop
        public static void FUN_020D08BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D08BCu);
            // The caller's return address is kept with its Thumb bit cleared, so the final pop can
            // tell a normal return from a jump elsewhere.
            var __returnAddress = ctx.R14 & ~1u;
            // With a pending resume, execution re-enters at the matching label instead of the top,
            // skipping the prologue. The listed addresses are the loop labels, the exit label and
            // the return points after each bl.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D08CCu)) goto __lbl_20D08CC;
                if (Recomp.TakePendingResume(0x020D08DAu)) goto __lbl_20D08DA;
                if (Recomp.TakePendingResume(0x020D08E0u)) goto __lbl_20D08E0;
                if (Recomp.TakePendingResume(0x020D08E2u)) goto __lbl_20D08E2;
                if (Recomp.TakePendingResume(0x020D08EEu)) goto __lbl_20D08EE;
                if (Recomp.TakePendingResume(0x020D08F2u)) goto __lbl_20D08F2;
            }
            // The first five instructions (0x020D08BC to 0x020D08C4) straddle a 32-byte boundary.
            // Two are charged against the 0x020D08A0 block and three against the 0x020D08C0 block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08A0u, 2, true) + CPUTiming.FetchCycles(0x020D08C0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020D08BCu);
            // Pending scheduler events run at block entry, before any register or memory work of
            // the block.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D08BCu);
            // push {r3,r4,r5,r6,r7,r14}
            {
                // R3 goes to the lowest address and R14 to SP-4. SP is lowered by 24 only after
                // all six stores, and the pop at the end reads the same slots in the same order.
                var __sp = ctx.R13;
                var __start = __sp - 24;
                Memory.Write32(__start + 0, ctx.R3);
                Memory.Write32(__start + 4, ctx.R4);
                Memory.Write32(__start + 8, ctx.R5);
                Memory.Write32(__start + 12, ctx.R6);
                Memory.Write32(__start + 16, ctx.R7);
                Memory.Write32(__start + 20, ctx.R14);
                // The six stores are charged as one sequential burst, so the saving for sequential
                // access is taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__start, 6, true);
                ctx.R13 = __sp - 24;
            }
            // R5 = R0;
            ctx.R5 = ctx.R0;
            // R0 = [R5, #8];
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            // cmp R0, #0
            {
                // R5 keeps the structure pointer for the whole routine, and R0 now holds its
                // offset-8 table pointer. Only Z is used next, since comparing with 0 always sets
                // C and clears V.
                var __a = ctx.R0;
                var __b = 0u;
                var __r = (uint)(__a - __b);
                ctx.N = unchecked((int)__r < 0);
                ctx.Z = __r == 0u;
                ctx.C = __a >= __b;
                ctx.V = unchecked((int)((__a ^ __b) & (__a ^ __r)) < 0);
            }
            // beq 0x20d08f2
            if (ctx.Z)
            {
                // A null table means nothing to release, and the offset-8 word is left unchanged.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F2u, true);
                goto __lbl_20D08F2;
            }
            // R4 becomes the loop index starting at 0, and R7 holds the zero written into each
            // released slot. Control goes to the loop test first, so a table with count 0 makes no
            // call to FUN_020D0708.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08C0u, 3, true);
            // R4 = 0;
            ctx.R4 = 0u;
            // R7 = R4;
            ctx.R7 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08E2u, true);
            goto __lbl_20D08E2;
        // This is the loop body, entered with R0 holding the table pointer from the test. R6 =
        // index*4 is the entry offset past the count word, so index 2 reads table+8+4 = table+12.
        __lbl_20D08CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08C0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020D08CCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D08CCu);
            // R6 = R4 << 2;
            ctx.R6 = ctx.R4 << 2;
            // R0 = R0 + R6;
            ctx.R0 = ctx.R0 + ctx.R6;
            // R0 = [R0, #4];
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            // cmp R0, #0
            {
                // A zero entry is skipped with no call and no store.
                var __a = ctx.R0;
                var __b = 0u;
                var __r = (uint)(__a - __b);
                ctx.N = unchecked((int)__r < 0);
                ctx.Z = __r == 0u;
                ctx.C = __a >= __b;
                ctx.V = unchecked((int)((__a ^ __b) & (__a ^ __r)) < 0);
            }
            // beq 0x20d08e0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08E0u, true);
                goto __lbl_20D08E0;
            }
            // The nonzero entry stays in R0 as the argument to FUN_020D0708.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0708u, true);
            // bl FUN_020d0708
            ctx.R14 = 0x020D08DBu;
            // R14 gets the odd address 0x020D08DB, so the callee returns in Thumb state. The
            // active-call record uses the even address that matches the resume label below.
            Recomp.PushActiveCall(0x020D08DAu);
            Funcs.FUN_020D0708(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this return point does not take it, the method returns
            // at once so the unwind moves on up the chain.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D08DAu)) return;
        // The table pointer is reloaded because the call may change R0. R4 to R7 are read after
        // the call as if unchanged, so the loop relies on the callee keeping them. The slot is
        // then cleared with R7's zero.
        __lbl_20D08DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08C0u, 3, true);
            // R0 = [R5, #8];
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            // R0 = R0 + R6;
            ctx.R0 = ctx.R0 + ctx.R6;
            // [R0, #4] = R7
            Memory.Write32(ctx.R0 + 4u, ctx.R7);
        // Reached straight from a zero entry, or after a released entry's slot is cleared.
        __lbl_20D08E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08E0u, 1, true);
            // R4 = R4 + 1;
            ctx.R4 = ctx.R4 + 1u;
        // Loop test, also the first stop after R4 is set to 0. It rereads both the table pointer
        // and the count word on every pass, so a change to either during a call affects the
        // remaining passes.
        __lbl_20D08E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08E0u, 4, true);
            // R0 = [R5, #8];
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            // R1 = [R0];
            ctx.R1 = Loads.Word(ctx.R0);
            // cmp R4, R1
            {
                // blo is taken when C is clear, that is when R4 < R1 as unsigned values. For count
                // 3 the body runs for R4 = 0, 1 and 2, and the loop exits when R4 reaches 3.
                var __a = ctx.R4;
                var __b = ctx.R1;
                var __r = (uint)(__a - __b);
                ctx.N = unchecked((int)__r < 0);
                ctx.Z = __r == 0u;
                ctx.C = __a >= __b;
                ctx.V = unchecked((int)((__a ^ __b) & (__a ^ __r)) < 0);
            }
            // blo 0x20d08cc
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08CCu, true);
                goto __lbl_20D08CC;
            }
            // After the loop, R0 still holds the table pointer and R1 the count from the last
            // test, and FUN_02026CE8 receives these.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            // bl FUN_02026ce8
            ctx.R14 = 0x020D08EFu;
            Recomp.PushActiveCall(0x020D08EEu);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            // Same unwind check as after the first call, keyed to this call's return point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D08EEu)) return;
        __lbl_20D08EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08E0u, 2, true);
            // R0 = 0;
            {
                // The offset-8 word is zeroed, so the structure no longer points at the table.
                // Only N and Z change here (Z set, N clear), while C and V keep their values from
                // the loop's last compare.
                var __imm = 0u;
                ctx.N = unchecked((int)__imm < 0);
                ctx.Z = __imm == 0u;
                ctx.R0 = __imm;
            }
            // [R5, #8] = R0
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
        // This epilogue is shared by the null-table path and the normal finish.
        __lbl_20D08F2:
            // pop {r3,r4,r5,r6,r7,pc}
            uint __target;
            // The do/while(false) only gives break a way out of the block when the popped value is
            // the expected return address.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D08E0u, 1, true);
                var __sp = ctx.R13;
                var __start = __sp;
                ctx.R3 = Memory.Read32(__start + 0);
                ctx.R4 = Memory.Read32(__start + 4);
                ctx.R5 = Memory.Read32(__start + 8);
                ctx.R6 = Memory.Read32(__start + 12);
                ctx.R7 = Memory.Read32(__start + 16);
                // The saved R14 slot is read as the jump target and is not written back to a
                // register.
                __target = Memory.Read32(__start + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__start, 6, false);
                ctx.R13 = __sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                var __plain = __target & ~1u;
                // Normal case: the popped address equals the return address taken on entry.
                if (__plain == __returnAddress) break;
                // A popped address that names a label of this routine continues at that label.
                switch (__plain)
                {
                    case 0x020D08CCu: goto __lbl_20D08CC;
                    case 0x020D08E0u: goto __lbl_20D08E0;
                    case 0x020D08E2u: goto __lbl_20D08E2;
                    case 0x020D08F2u: goto __lbl_20D08F2;
                }
                // Unsigned subtraction makes this a single range test, since addresses below
                // 0x020D08BE wrap to huge values. 0x020D08F0 gives 0x32 = 50, inside the 54-byte
                // body, and with no label it raises a jump error. 0x020D08BC wraps and is not
                // caught here.
                if (__plain - 0x020D08BEu < 54u) throw Recomp.JumpError("FUN_020D08BC", 0x020D08F2u, __target);
                // Any other target goes through IndirectJump, and TailJump then continues with the
                // saved R14 and this routine's return address.
                var __tail = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __tail, __returnAddress);
            } while (false);
            // CPSR bit 5, the Thumb state bit, is copied from bit 0 of the popped address. An odd
            // target leaves Thumb state on, and an even one switches it off.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target & 1u) << 5), 255);
        }

        // FUN_020D08F4 — ldr r2,[r0,#8]; lsl r0,r1,#2; add r0,r2,r0; ldr r0,[r0,#4]; bx lr
        public static void FUN_020D08F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D08F4u);
            var __returnAddress = ctx.R14 & ~1u;
            // R0 becomes the word at [[R0+8] + R1*4 + 4], the entry at index R1 of the table in
            // the structure at R0. With R1 = 2 and a table at T, it loads from T+12.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08E0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020D08F4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D08F4u);
            // ldr r2, [r0, #8]
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            // lsl r0, r1, #2
            ctx.R0 = ctx.R1 << 2;
            // add r0, r2, r0
            {
                // The add leaves N, Z, C and V in the context. C is set when the 32-bit sum wraps,
                // for example T = 0xFFFFFFFC plus 8 gives 4 with C set.
                var __a = ctx.R2;
                var __b = ctx.R0;
                var __r = __a + __b;
                ctx.N = unchecked((int)__r < 0);
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            // ldr r0, [r0, #4]
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            // bx lr
            {
                var __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                var __plain = __target & ~1u;
                // A return to anywhere but the captured address is checked. Targets from
                // 0x020D08F6 to 0x020D08FD lie inside this body and raise a jump error, and any
                // other target goes through IndirectJump and TailJump.
                if (__plain != __returnAddress)
                {
                    if (__plain - 0x020D08F6u < 8u) throw Recomp.JumpError("FUN_020D08F4", 0x020D08FCu, __target);
                    var __tail = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __tail, __returnAddress);
                }
                // The Thumb bit is taken from bit 0 of R14, so the caller resumes in the state its
                // return address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
        // FUN_020D0900 — ldr r2,[r0,#8]; lsl r0,r1,#2; add r0,r2,r0; ldr r0,[r0,#4]; bx lr
        public static void FUN_020D0900(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0900u);
            var __returnAddress = ctx.R14 & ~1u;
            // This is the same lookup as FUN_020D08F4. Only the addresses used for cycle charging,
            // event handling and the in-body jump check differ.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0900u, 5, true);
            Recomp.NoteBlock(ctx, 0x020D0900u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0900u);
            // ldr r2, [r0, #8]
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            // lsl r0, r1, #2
            ctx.R0 = ctx.R1 << 2;
            // add r0, r2, r0
            {
                var __a = ctx.R2;
                var __b = ctx.R0;
                var __r = __a + __b;
                ctx.N = unchecked((int)__r < 0);
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            // ldr r0, [r0, #4]
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            // bx lr
            {
                var __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                var __plain = __target & ~1u;
                if (__plain != __returnAddress)
                {
                    // Targets from 0x020D0902 to 0x020D0909 fall inside this body and are
                    // rejected.
                    if (__plain - 0x020D0902u < 8u) throw Recomp.JumpError("FUN_020D0900", 0x020D0908u, __target);
                    var __tail = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __tail, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }

        // FUN_020D090C — ldr r2,[r0,#8]; lsl r0,r1,#2; add r0,r2,r0; ldr r0,[r0,#4]; bx lr
        public static void FUN_020D090C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D090Cu);
            var __returnAddress = ctx.R14 & ~1u;
            // Same lookup as FUN_020D08F4, charged against the 0x020D0900 fetch block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0900u, 5, true);
            Recomp.NoteBlock(ctx, 0x020D090Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D090Cu);
            // ldr r2, [r0, #8]
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            // lsl r0, r1, #2
            ctx.R0 = ctx.R1 << 2;
            // add r0, r2, r0
            {
                var __a = ctx.R2;
                var __b = ctx.R0;
                var __r = __a + __b;
                ctx.N = unchecked((int)__r < 0);
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            // ldr r0, [r0, #4]
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            // bx lr
            {
                var __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                var __plain = __target & ~1u;
                if (__plain != __returnAddress)
                {
                    // The in-body range here is 0x020D090E to 0x020D0915.
                    if (__plain - 0x020D090Eu < 8u) throw Recomp.JumpError("FUN_020D090C", 0x020D0914u, __target);
                    var __tail = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __tail, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }

        // FUN_020D0918 — ldr r2,[r0,#8]; lsl r0,r1,#2; add r0,r2,r0; ldr r0,[r0,#4]; bx lr
        public static void FUN_020D0918(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0918u);
            var __returnAddress = ctx.R14 & ~1u;
            // The five instructions from 0x020D0918 to 0x020D0920 cross the boundary at
            // 0x020D0920. Four are charged against the 0x020D0900 block and one against the
            // 0x020D0920 block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0900u, 4, true) + CPUTiming.FetchCycles(0x020D0920u, 1, true);
            Recomp.NoteBlock(ctx, 0x020D0918u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0918u);
            // ldr r2, [r0, #8]
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            // lsl r0, r1, #2
            ctx.R0 = ctx.R1 << 2;
            // add r0, r2, r0
            {
                var __a = ctx.R2;
                var __b = ctx.R0;
                var __r = __a + __b;
                ctx.N = unchecked((int)__r < 0);
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            // ldr r0, [r0, #4]
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            // bx lr
            {
                var __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                var __plain = __target & ~1u;
                if (__plain != __returnAddress)
                {
                    // The in-body range here is 0x020D091A to 0x020D0921.
                    if (__plain - 0x020D091Au < 8u) throw Recomp.JumpError("FUN_020D0918", 0x020D0920u, __target);
                    var __tail = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __tail, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }

        // FUN_020D0924 — ldr r2,[r0,#8]; lsl r0,r1,#2; add r0,r2,r0; ldr r0,[r0,#4]; bx lr
        public static void FUN_020D0924(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0924u);
            var __returnAddress = ctx.R14 & ~1u;
            // Same lookup as FUN_020D08F4, with all five instructions in the 0x020D0920 block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0920u, 5, true);
            Recomp.NoteBlock(ctx, 0x020D0924u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0924u);
            // ldr r2, [r0, #8]
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            // lsl r0, r1, #2
            ctx.R0 = ctx.R1 << 2;
            // add r0, r2, r0
            {
                var __a = ctx.R2;
                var __b = ctx.R0;
                var __r = __a + __b;
                ctx.N = unchecked((int)__r < 0);
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            // ldr r0, [r0, #4]
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            // bx lr
            {
                var __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                var __plain = __target & ~1u;
                if (__plain != __returnAddress)
                {
                    // The in-body range here is 0x020D0926 to 0x020D092D.
                    if (__plain - 0x020D0926u < 8u) throw Recomp.JumpError("FUN_020D0924", 0x020D092Cu, __target);
                    var __tail = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __tail, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }

        // FUN_020D0930 — ldr r2,[r0,#8]; lsl r0,r1,#2; add r0,r2,r0; ldr r0,[r0,#4]; bx lr
        public static void FUN_020D0930(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0930u);
            var __returnAddress = ctx.R14 & ~1u;
            // Same lookup again, ending at 0x020D0938.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0920u, 5, true);
            Recomp.NoteBlock(ctx, 0x020D0930u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0930u);
            // ldr r2, [r0, #8]
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            // lsl r0, r1, #2
            ctx.R0 = ctx.R1 << 2;
            // add r0, r2, r0
            {
                var __a = ctx.R2;
                var __b = ctx.R0;
                var __r = __a + __b;
                ctx.N = unchecked((int)__r < 0);
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            // ldr r0, [r0, #4]
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            // bx lr
            {
                var __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                var __plain = __target & ~1u;
                if (__plain != __returnAddress)
                {
                    // The in-body range here is 0x020D0932 to 0x020D0939.
                    if (__plain - 0x020D0932u < 8u) throw Recomp.JumpError("FUN_020D0930", 0x020D0938u, __target);
                    var __tail = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __tail, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
