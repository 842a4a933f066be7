/*
 * Runs two Thumb routines against the emulated ARM9 state in ctx. Each block charges its fetch and
 * jump cycles to the scheduler, and block entries run any due events. FUN_0201EB0C takes a base in
 * r0 and an index in r1. It returns in r0 the address of the indexed record, or 0 when r0+0xC
 * wraps to zero or the index is not below the count byte at base+0xD. FUN_0201EAC8 calls it with
 * r0 and r1 unchanged and scales a record value by the key in r2 in 12-bit fixed point to pick a
 * starting slot. It then walks a list of 4-byte entries down and up to the slot matching the key
 * and returns that slot's address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry: 0x0201EAC8 · mode=Thumb
        /// </summary>
        public static void FUN_0201EAC8(RecompContext ctx) {
            Recomp.NoteEntry(0x0201EAC8);
            // __lr keeps the caller's return address without its Thumb bit, so the final pop can
            // be compared with it to tell a plain return from a jump elsewhere.
            uint __lr = ctx.R14 & ~1u;
            // With a resume pending, control re-enters at the block whose address was recorded and
            // skips the prologue; each label matches one address, tried in ascending order.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0201EAD2))      goto _bb_1;
                if (Recomp.TakePendingResume(0x0201EAE2))      goto _bb_2;
                if (Recomp.TakePendingResume(0x0201EAE4))      goto _bb_3;
                if (Recomp.TakePendingResume(0x0201EAF0))      goto _bb_4;
                if (Recomp.TakePendingResume(0x0201EAF4))      goto _bb_5;
                if (Recomp.TakePendingResume(0x0201EAF6))      goto _bb_6;
                if (Recomp.TakePendingResume(0x0201EB06))      goto _bb_8;
            }
            // Charges the fetch cost of the five instructions before the call and lets the
            // scheduler run due events before any register is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EAC0, 0x005, true); // ins=5
            Recomp.NoteBlock(ctx, 0x0201EAC8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201EAC8);
            }
            // push  {r3-r5,lr}
            {   var __sp = ctx.R13;
                // Stores r3, r4, r5 and lr upward from the new stack pointer, the layout the
                // epilogue reads back at offsets 0x0 to 0xC; the sequential-access saving is
                // subtracted from the cycle count.
                var __addr = __sp - 0x10;
                Memory.Write32(__addr, ctx.R3);
                Memory.Write32(__addr + 0x4, ctx.R4);
                Memory.Write32(__addr + 0x8, ctx.R5);
                Memory.Write32(__addr + 0xC, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 0x4, true);
                ctx.R13 = __sp - 0x10;
            }
            // mov   r5,r0
            ctx.R5 = ctx.R0;
            // add   r4,r2,#0x0
            {   var __a = ctx.R2;
                // Adding zero copies the key from r2 into r4, where it survives the call; N and Z
                // follow r2 while C and V come out clear.
                var __b = 0x0u;
                var __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R4 = __r;
            }
            // bl    FUN_0201eb0c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EB0C, true);
            // Bit 0 of the return address keeps the return in Thumb state; PushActiveCall records
            // the call site so an unwinding pass can come back to _bb_1.
            ctx.R14 = 0x0201EAD3;
            Recomp.PushActiveCall(0x0201EAD2);
            Funcs.FUN_0201EB0C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this call site is not the resume target, the frame is
            // abandoned without restoring registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EAD2)) return;
        // r0 now holds the record address. The signed halfword at +4 times the key, shifted right
        // 12, is the starting slot: key 0x1800 and value 8 give 0xC000 >> 12 = 12. The halfword at
        // +6 is an offset from the base saved in r5 to the entry array in r1.
        _bb_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EAC0, 0x007, true) + CPUTiming.FetchCycles(0x0201EAE0, 0x001, true); // ins=7
            // mov   r2,#0x4
            ctx.R2 = 0x4;
            // ldrsh r2,[r0, r2]
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            // ldrh  r1,[r0,#0x6]
            ctx.R1 = Loads.Halfword(ctx.R0 + 0x6);
            // mov   r3,r2
            ctx.R3 = ctx.R2;
            // mul   r3,r4,r3
            ctx.R3 = ctx.R4 * ctx.R3;
            // add   r1,r5,r1
            ctx.R1 = ctx.R5 + ctx.R1;
            // asr   r2,r3,#0xc
            ctx.R2 = (uint)((int)ctx.R3 >> 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EAE4, true);
            goto _bb_3;
        // Reached while the slot's key is still unsigned >= the key in r4: steps one slot down and
        // tests again.
        _bb_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EAE0, 0x001, true);
            Recomp.NoteBlock(ctx, 0x0201EAE2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201EAE2);
            }
            // sub   r2,r2,#0x1
            ctx.R2 = unchecked(ctx.R2 - 0x1);
        _bb_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EAE0, 0x002, true);
            // cmp   r2,#0x0
            {
                // An unsigned compare with zero always sets carry, so the following bls depends
                // only on Z and no other flag is computed.
                var __r = ctx.R2;
                ctx.Z = __r == 0;
            }
            // bls   LAB_0201eaf0
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EAF0, true);
                goto _bb_4;
            }
            // Entries are 4 bytes with the key halfword first, so r1 + r2*4 reads slot r2's key;
            // the downward walk continues while that key is at or above r4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EAE0, 0x004, true);
            // lsl   r3,r2,#0x2
            ctx.R3 = ctx.R2 << 2;
            // ldrh  r3,[r1, r3]
            ctx.R3 = Loads.Halfword(ctx.R1 + ctx.R3);
            // cmp   r3,r4
            {
                var __a = ctx.R3;
                var __b = ctx.R4;
                ctx.C = __a >= __b;
            }
            // bcs   LAB_0201eae2
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EAE2, true);
                goto _bb_2;
            }
        // The downward walk stops at slot 0 or at the first slot whose key is below r4; the
        // halfword at the start of the record then bounds the upward walk.
        _bb_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EAE0, 0x002, true);
            // ldrh  r3,[r0]
            ctx.R3 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EAF6, true);
            goto _bb_6;
        // Steps one slot up after the next slot's key was found not to exceed r4.
        _bb_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EAE0, 0x001, true);
            Recomp.NoteBlock(ctx, 0x0201EAF4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201EAF4);
            }
            // add   r2,r2,#0x1
            ctx.R2 = unchecked(ctx.R2 + 0x1);
        _bb_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EAE0, 0x003, true);
            // add   r0,r2,#0x1
            ctx.R0 = unchecked(ctx.R2 + 0x1);
            // cmp   r0,r3
            {
                // r2 is only incremented while r2+1 is below the count in r3; with count 10, r2
                // stops at 9 at most, and a start at or above count-1 exits at once.
                var __a = ctx.R0;
                var __b = ctx.R3;
                ctx.C = __a >= __b;
            }
            // bcs   LAB_0201eb06
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EB06, true);
                goto _bb_8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EAE0, 0x002, true) + CPUTiming.FetchCycles(0x0201EB00, 0x003, true);
            // lsl   r0,r2,#0x2
            ctx.R0 = ctx.R2 << 2;
            // add   r0,r1,r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // ldrh  r0,[r0,#0x4]
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x4);
            // cmp   r0,r4
            {
                // Reads the key of slot r2+1 (offset +4 from slot r2); bls steps when it is
                // unsigned <= r4, so equal keys move forward and r2 ends on the last slot whose
                // key does not exceed r4.
                var __a = ctx.R0;
                var __b = ctx.R4;
                var __r = unchecked(__a - __b);
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
            }
            // bls   LAB_0201eaf4
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EAF4, true);
                goto _bb_5;
            }
        _bb_8:
            Scheduler.Cycles += 0x001 + CPUTiming.FetchCycles(0x0201EB00, 0x003, true);
            // lsl   r0,r2,#0x2
            ctx.R0 = ctx.R2 << 2;
            // add   r0,r1,r0
            {   var __a = ctx.R1;
                // The result r0 = r1 + r2*4 is the address of the chosen entry, with flags set
                // from the add.
                var __b = ctx.R0;
                var __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            // ldr   r3,[r13, #0x0 ]
            ctx.R3 = Memory.Read32(ctx.R13);
            // ldr   r4,[r13, #0x4 ]
            ctx.R4 = Memory.Read32(ctx.R13 + 0x4);
            // ldr   r5,[r13, #0x8 ]
            ctx.R5 = Memory.Read32(ctx.R13 + 0x8);
            // ldr   pc,[r13, #0xc ]
            var __jr18 = Memory.Read32(ctx.R13 + 0xC);
            // Registers are reloaded from the push layout before the stack pointer moves back; the
            // popped pc stays in __jr18 until its target is resolved.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 0x4, false);
            // add   r13,r13,#0x10
            ctx.R13 = ctx.R13 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jr18, (__jr18 & 1) != 0);
            // A pop to the caller's own return address is the normal exit; targets at block starts
            // inside this function map to their labels.
            if ((__jr18 & ~1u) == __lr) goto _end;
            switch (__jr18 & ~1u) {
            case 0x0201EAE2: goto _bb_2;
            case 0x0201EAE4: goto _bb_3;
            case 0x0201EAF0: goto _bb_4;
            case 0x0201EAF4: goto _bb_5;
            case 0x0201EAF6: goto _bb_6;
            case 0x0201EB06: goto _bb_8;
            default:
                // One unsigned compare tests 0x0201EACA <= target < 0x0201EB0C, since addresses
                // below the start wrap to large values; other addresses inside the body raise
                // JumpError.
                if ((__jr18 & ~1u) - 0x0201EACA < 0x0042) {
                    throw Recomp.JumpError("FUN_0201EAC8", 0x0201EB0A, __jr18);
                }
                // A target outside the function runs as an indirect jump and is then finished as a
                // tail jump toward the original caller.
                var __lr19 = ctx.R14;
                Recomp.IndirectJump(ctx, __jr18);
                Recomp.TailJump(ctx, __lr19, __lr);
                goto _end;
            }
        // Bit 0 of the popped address is copied into CPSR bit 5, the Thumb flag, so execution
        // continues in the state the target names.
        _end:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__jr18 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Entry: 0x0201EB0C · mode=Thumb
        /// </summary>
        public static void FUN_0201EB0C(RecompContext ctx) {
            Recomp.NoteEntry(0x0201EB0C);
            uint __lr = ctx.R14 & ~1u;
            // Only the shared zero-return block at 0x0201EB26 can be resumed into.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201EB26))      goto _bb_13;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EB00, 0x003, true);
            Recomp.NoteBlock(ctx, 0x0201EB0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201EB0C);
            }
            // mov   r3,r0
            ctx.R3 = ctx.R0;
            // add   r3,r3,#0xc
            {
                // r3 becomes r0 + 0xC; when that sum wraps to zero (r0 = 0xFFFFFFF4) the code
                // jumps to the block that returns 0.
                var __a = ctx.R3;
                var __b = 0xCu;
                var __r = unchecked(__a + __b);
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R3 = __r;
            }
            // beq   LAB_0201eb26
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EB26, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EB00, 0x003, true);
                // ldrb  r2,[r0, #0xd ]
                ctx.R2 = Memory.Read8(ctx.R0 + 0xD);
                // cmp   r1,r2
                {
                    // The index in r1 must be unsigned below the count byte at r0+0xD or 0 is
                    // returned; a count of 3 accepts indices 0, 1 and 2.
                    var __a = ctx.R1;
                    var __b = ctx.R2;
                    var __r = unchecked(__a - __b);
                    ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                }
                // bcs   LAB_0201eb26
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EB26, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EB00, 0x004, true) + CPUTiming.FetchCycles(0x0201EB20, 0x003, true);
                    // ldrh  r0,[r0, #0x12 ]
                    ctx.R0 = Loads.Halfword(ctx.R0 + 0x12);
                    // add   r2,r3,r0
                    ctx.R2 = ctx.R3 + ctx.R0;
                    // ldrh  r0,[r3, r0]
                    ctx.R0 = Loads.Halfword(ctx.R3 + ctx.R0);
                    // add   r2,r2,#0x4
                    ctx.R2 = unchecked(ctx.R2 + 0x4);
                    // mul   r1,r0,r1
                    ctx.R1 = unchecked(ctx.R0 * ctx.R1);
                    // add   r0,r2,r1
                    {   var __a = ctx.R2;
                        var __b = ctx.R1;
                        var __r = __a + __b;
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0;
                        ctx.C = __r < __a;
                        ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                        ctx.R0 = __r;
                    }
                    // bx    lr
                    var __target20 = ctx.R14;
                    // A return to the recorded caller falls through to set the Thumb bit; a jump
                    // to 0x0201EB26 reuses the zero block, other in-body targets throw, and
                    // outside targets run as indirect plus tail jumps.
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target20, (__target20 & 1) != 0);
                    if ((__target20 & ~1u) != __lr) {
                        if ((__target20 & ~1u) == 0x0201EB26) goto _bb_13;
                        if ((__target20 & ~1u) - 0x0201EB0E < 0x001C) {
                            throw Recomp.JumpError("FUN_0201EB0C", 0x0201EB24, __target20);
                        }
                        var __lr21 = ctx.R14;
                        Recomp.IndirectJump(ctx, __target20);
                        Recomp.TailJump(ctx, __lr21, __lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
            }
        _bb_13:
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EB20, 0x002, true);
                // mov   r0,#0x0
                {
                    var __r = 0x0u;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.R0 = __r;
                }
                // bx    lr
                var __target22 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target22, (__target22 & 1) != 0);
                if ((__target22 & ~1u) != __lr) {
                    if ((__target22 & ~1u) == 0x0201EB26) continue;
                    if ((__target22 & ~1u) - 0x0201EB0E < 0x001C) {
                        throw Recomp.JumpError("FUN_0201EB0C", 0x0201EB28, __target22);
                    }
                    var __lr23 = ctx.R14;
                    Recomp.IndirectJump(ctx, __target22);
                    Recomp.TailJump(ctx, __lr23, __lr);
                }
                break;
            }
            // CPSR bit 5 is taken from lr's low bit, so the caller resumes in the instruction set
            // its return address names.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
