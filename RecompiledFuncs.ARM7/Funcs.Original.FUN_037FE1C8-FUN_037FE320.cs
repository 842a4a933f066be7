/*
 * Runs five ARM7 routines against a RecompContext register file, guest Memory and the Scheduler
 * cycle counter; each method covers the guest address range in its summary. Each method charges
 * cycles, can be resumed partway through at a labelled return address, saves registers on the
 * guest stack, and brackets every guest call with PushActiveCall/PopActiveCall and an unwinding
 * check. FUN_037FE1C8, FUN_037FE2D8 and FUN_037FE320 first call FUN_037FE584; the first two hand
 * its result to FUN_037FE598 before returning. FUN_037FE1C8, FUN_037FE2B4 and FUN_037FE2D8 fill or
 * clear words in a block passed in r0. FUN_037FE258 rewrites a halfword at guest address
 * 0x04000004 from a field of its argument.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using Loads = LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// 0x037fe1c8 .. 0x037fe258 — size 0x90
        /// </summary>
        public static void FUN_037FE1C8(RecompContext ctx)
        {
            // Labels and resume keys are guest addresses written in decimal: 58712520 is
            // 0x037FE1C8, the entry, and 58712544 is 0x037FE1E0, the instruction after the first
            // call.
            Recomp.NoteEntry(58712520);
            // Address the caller expects control back at, with bit 0 (the Thumb marker) cleared so
            // it can be compared against the popped link register at the end.
            uint __return_target = ctx.R14 & ~1u;

            // On a pending resume, the first matching address jumps into the middle of the body
            // and skips the push. This relies on the frame pushed by the earlier entry still being
            // on the guest stack, because the pop near the end reads it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58712544)) goto R58712544;
                if (Recomp.TakePendingResume(58712568)) goto R58712568;
                if (Recomp.TakePendingResume(58712572)) goto R58712572;
                if (Recomp.TakePendingResume(58712588)) goto R58712588;
                if (Recomp.TakePendingResume(58712644)) goto R58712644;
                if (Recomp.TakePendingResume(58712652)) goto R58712652;
            }

            // The entry block's cycles are charged before the event check, so an event that falls
            // due within this block is handled before the push runs.
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 58712520);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58712520);
            }

            // 0x037fe1c8 :  push       { r3, r4, r5, r6, r7, r8, r9, lr }
            uint _sp_37fe1c8 = ctx.R13;
            // The push stores the lowest register at the lowest address, so r3 lands at SP-32 and
            // lr at SP-4.
            uint _la_37fe1c8 = _sp_37fe1c8 - (8 * 4);
            Memory.Write32(_la_37fe1c8, ctx.R3); // r3
            Memory.Write32((_la_37fe1c8 + 0x4), ctx.R4); // r4
            Memory.Write32((_la_37fe1c8 + 0x8), ctx.R5); // r5
            Memory.Write32((_la_37fe1c8 + 0xc), ctx.R6); // r6
            Memory.Write32((_la_37fe1c8 + 0x10), ctx.R7); // r7
            Memory.Write32((_la_37fe1c8 + 0x14), ctx.R8); // r8
            Memory.Write32((_la_37fe1c8 + 0x18), ctx.R9); // r9
            Memory.Write32((_la_37fe1c8 + 0x1c), ctx.R14); // lr
            // The eight-word transfer gets the amount returned by CPUTiming.SequentialSaving taken
            // back off the cycles already charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_la_37fe1c8, 8);
            // SP is lowered only after all eight writes, which matches a full-descending stack.
            ctx.R13 = _sp_37fe1c8 - (8 * 4);
            // 0x037fe1cc :  mov        r8,r0
            ctx.R8 = ctx.R0;
            // 0x037fe1d0 :  mov        r7,r1
            ctx.R7 = ctx.R1;
            // 0x037fe1d4 :  mov        r6,r2
            ctx.R6 = ctx.R2;
            // 0x037fe1d8 :  mov        r5,r3
            ctx.R5 = ctx.R3;
            // The four incoming arguments r0..r3 move to r8..r5, which the callees preserve, so
            // they survive the calls below; r8 is the base of the block written later.
            Scheduler.Cycles += 4L;
            // 0x037fe1dc :  bl         FUN_037fe584
            ctx.R14 = 0x37fe1e0;
            // The return address sits on the active-call stack only for the length of the call, as
            // the bl does.
            Recomp.PushActiveCall(0x37fe1e0);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            
            // If the callee left Recomp unwinding, TryResumeAt decides whether this method carries
            // on at 0x037FE1E0. If it refuses, the method returns at once and leaves the unwinding
            // to its own caller.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712544))
                {
                    return;
                }
            }
        // From here r4 holds FUN_037FE584's result until it is passed to FUN_037FE598 before the
        // return.
        R58712544:

            Scheduler.Cycles += 6L;
            // 0x037fe1e0 :  mov        r4,r0
            ctx.R4 = ctx.R0;
            // 0x037fe1e4 :  cmp        r8,#0x0
            {
            // 0x037fe1e8 :  beq        LAB_037fe1f8
            uint _t37fe1e4 = ctx.R8;
            uint _v37fe1e4 = 0u;
            uint _r37fe1e4 = _t37fe1e4 - _v37fe1e4;
            // cmp r8,#0 is computed as r8 minus 0: Z marks a null block pointer, C is always set
            // because every value is >= 0, and V stays clear.
            ctx.N = ((int)_r37fe1e4 < 0);
            ctx.Z = (_r37fe1e4 == 0);
            ctx.C = _t37fe1e4 >= _v37fe1e4;
            ctx.V = (((_t37fe1e4 ^ _v37fe1e4) & (_t37fe1e4 ^ _r37fe1e4)) >> 31) != 0;
            // A null r8 falls through to the FUN_037FE6B0 call at 0x037FE1F8. A non-null r8 goes
            // on to test the first word of its block.
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 * 4L;
            }
            else
            {
                Scheduler.Cycles += 2 * 4L;
            // 0x037fe1ec :  ldr        r0,[r8,#0x0]
            ctx.R0 = Loads.Word(ctx.R8);
            // 0x037fe1f0 :  cmp        r0,#0x0
            {
            // 0x037fe1f4 :  beq        LAB_037fe1fc
            uint _t37fe1f0 = ctx.R0;
            uint _v37fe1f0 = 0u;
            uint _r37fe1f0 = _t37fe1f0 - _v37fe1f0;
            ctx.N = ((int)_r37fe1f0 < 0);
            ctx.Z = (_r37fe1f0 == 0);
            ctx.C = _t37fe1f0 >= _v37fe1f0;
            ctx.V = (((_t37fe1f0 ^ _v37fe1f0) & (_t37fe1f0 ^ _r37fe1f0)) >> 31) != 0;
            // A zero first word skips FUN_037FE6B0 and jumps to 0x037FE1FC; a nonzero word falls
            // out of both blocks to the call. So FUN_037FE6B0 runs when the block pointer is null
            // or its first word is nonzero.
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 * 4L;
                goto R58712572;
            }
            }
            }
            }
        // 0x037FE1F8, also a target of the epilogue's address switch.
        R58712568:

            Scheduler.Cycles += 2L;
            // 0x037fe1f8 :  bl         FUN_037fe6b0
            Scheduler.Cycles += 1 * 4L;
            ctx.R14 = 0x37fe1fc;
            Recomp.PushActiveCall(0x37fe1fc);
            Funcs.FUN_037FE6B0(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712572))
                {
                    return;
                }
            }
        // 0x037FE1FC, reached after FUN_037FE6B0 or directly when the first word is zero.
        R58712572:

            Scheduler.Cycles += 3 * 4L;
            // 0x037fe1fc :  ldr        r0,[DAT_037fe254]
            ctx.R0 = Loads.Word(0x37fe254);
            // 0x037fe200 :  ldrh       r9,[r0,#0x0]
            ctx.R9 = Loads.Halfword(ctx.R0);
            // 0x037fe204 :  mov        r0,r9
            ctx.R0 = ctx.R9;
            // r9 keeps the halfword read through the pointer stored at 0x037FE254, both as the
            // argument here and for the signed comparison with r7 afterwards.
            Scheduler.Cycles += 1 * 4L;
            // 0x037fe208 :  bl         FUN_037fe530
            ctx.R14 = 0x37fe20c;
            Recomp.PushActiveCall(0x37fe20c);
            // FUN_037FE530's result in r0 becomes the word stored at offset 0xC, possibly plus
            // one.
            Funcs.FUN_037FE530(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712588))
                {
                    return;
                }
            }
        // SP+0x20 skips the 32 bytes pushed at entry, so r2 reads the word just above the saved
        // registers, the caller's first stack-passed argument; it is stored at offset 0x4 of the
        // block.
        R58712588:

            Scheduler.Cycles += 30L;
            // 0x037fe20c :  ldr        r2,[r13,#0x20]
            ctx.R2 = Loads.Word((ctx.R13 + 0x20));
            // 0x037fe210 :  mov        r1,#0x1
            ctx.R1 = unchecked((uint)(1));
            // 0x037fe214 :  cmp        r7,r9
            {
            // All four flags are set here because the following le condition holds when Z is set
            // or N differs from V.
            uint _t37fe214 = ctx.R7;
            uint _v37fe214 = ctx.R9;
            uint _r37fe214 = _t37fe214 - _v37fe214;
            ctx.N = ((int)_r37fe214 < 0);
            ctx.Z = (_r37fe214 == 0);
            ctx.C = _t37fe214 >= _v37fe214;
            ctx.V = (((_t37fe214 ^ _v37fe214) & (_t37fe214 ^ _r37fe214)) >> 31) != 0;
            // 0x037fe218 :  addle      r0,r0,#0x1
            if (ctx.Z || ctx.N != ctx.V)
            {
                // Example: r7=5 and r9=5 give Z set, so r0 is incremented. r7=6 and r9=5 give 1
                // with N and V clear, so r0 is left alone. r7=0xFFFFFFFF and r9=5 give N set and V
                // clear, so r0 is incremented; the comparison is signed.
                ctx.R0 = ctx.R0 + 1;
            }
            }

            // 0x037fe21c :  str        r1,[r8,#0x1c]
            Memory.Write32((ctx.R8 + 0x1c), ctx.R1);
            // 0x037fe220 :  str        r0,[r8,#0xc]
            Memory.Write32((ctx.R8 + 0xc), ctx.R0);
            // 0x037fe224 :  mov        r1,#0x0
            ctx.R1 = unchecked((uint)(0));
            // 0x037fe228 :  mov        r0,r8
            ctx.R0 = ctx.R8;
            // 0x037fe22c :  strh       r7,[r8,#0x10]
            Memory.Write16((ctx.R8 + 0x10), (ushort)(ctx.R7 & 0xFFFF));
            // 0x037fe230 :  strh       r6,[r8,#0x12]
            Memory.Write16((ctx.R8 + 0x12), (ushort)(ctx.R6 & 0xFFFF));
            // 0x037fe234 :  str        r5,[r8,#0x0]
            Memory.Write32(ctx.R8, ctx.R5);
            // 0x037fe238 :  str        r2,[r8,#0x4]
            Memory.Write32((ctx.R8 + 0x4), ctx.R2);
            // 0x037fe23c :  str        r1,[r8,#0x24]
            Memory.Write32((ctx.R8 + 0x24), ctx.R1);
            // Block layout after the stores: 0x0 from the fourth argument, 0x4 from the stack
            // argument, 0xC the computed value, halfwords 0x10 and 0x12 from the second and third
            // arguments, 0x1C set to 1 and 0x24 cleared. FUN_037FE050 then gets the block in r0
            // and 0 in r1.
            Scheduler.Cycles += 1 * 4L;
            // 0x037fe240 :  bl         FUN_037fe050
            ctx.R14 = 0x37fe244;
            Recomp.PushActiveCall(0x37fe244);
            Funcs.FUN_037FE050(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712644))
                {
                    return;
                }
            }
        // 0x037FE244, the return from FUN_037FE050.
        R58712644:

            Scheduler.Cycles += 1 * 4L;
            // 0x037fe244 :  mov        r0,r4
            ctx.R0 = ctx.R4;
            // r0 is loaded with the saved FUN_037FE584 result so FUN_037FE598 receives it back.
            Scheduler.Cycles += 1 * 4L;
            // 0x037fe248 :  bl         FUN_037fe598
            ctx.R14 = 0x37fe24c;
            Recomp.PushActiveCall(0x37fe24c);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712652))
                {
                    return;
                }
            }
        R58712652:

            Scheduler.Cycles += 6L;

            // 0x037fe24c :  pop        { r3,r4,r5,r6,r7,r8,r9,r14 }
            uint _spo_37fe24c = ctx.R13;
            // The pop reads the same eight slots the push wrote, SP to SP+0x1C, and then raises SP
            // by 32.
            uint _lo_37fe24c = _spo_37fe24c;
            ctx.R3 = Memory.Read32(_lo_37fe24c); // r3@0x0
            ctx.R4 = Memory.Read32((_lo_37fe24c + 0x4)); // r4@0x4
            ctx.R5 = Memory.Read32((_lo_37fe24c + 0x8)); // r5@0x8
            ctx.R6 = Memory.Read32((_lo_37fe24c + 0xc)); // r6@0xc
            ctx.R7 = Memory.Read32((_lo_37fe24c + 0x10)); // r7@0x10
            ctx.R8 = Memory.Read32((_lo_37fe24c + 0x14)); // r8@0x14
            ctx.R9 = Memory.Read32((_lo_37fe24c + 0x18)); // r9@0x18
            ctx.R14 = Memory.Read32((_lo_37fe24c + 0x1c)); // r14@0x1c
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lo_37fe24c, 8);
            ctx.R13 = _spo_37fe24c + 8 * 4;
            {
                uint _til_37fe1c8 = ctx.R14;
                // The popped lr decides where control goes; JumpCycles is charged with bit 0 taken
                // as the Thumb flag.
                Scheduler.Cycles += CPUTiming.JumpCycles(_til_37fe1c8, (_til_37fe1c8 & 1u) != 0);
                // A popped address other than the caller's return address is treated as a jump.
                // The two labelled addresses inside this routine resume there, and any other
                // address from 0x037FE1CA up to 0x037FE253 raises JumpError. Anything outside goes
                // to IndirectJump and then TailJump.
                if ((_til_37fe1c8 & ~1u) != __return_target) { switch (_til_37fe1c8 & ~1u) {
                    case 0x037FE1F8: goto R58712568;
                    case 0x037FE1FC: goto R58712572;
                }
                if ((_til_37fe1c8 & ~1u) >= 0x037FE1CA && (_til_37fe1c8 & ~1u) < 0x037FE254) throw Recomp.JumpError("FUN_037FE1C8", 0x037FE250, _til_37fe1c8);
                uint _telr_37fe1c8 = ctx.R14;
                Recomp.IndirectJump(ctx, _til_37fe1c8);
                Recomp.TailJump(ctx, _telr_37fe1c8, __return_target);
            } }
            // CPSR bit 5 (mask 0x20, the T bit) is copied from bit 0 of lr: an odd lr leaves the
            // caller in Thumb state, an even one in ARM state. The other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), (byte)0xFF);
        }

        /// <summary>
        /// 0x037fe258 .. 0x037fe2b4 — size 0x5c
        /// </summary>
        public static void FUN_037FE258(RecompContext ctx)
        {
            // 58712664 is 0x037FE258; the two resume points, 0x037FE270 and 0x037FE2A8, are the
            // returns from its two calls.
            Recomp.NoteEntry(58712664);
            uint __return_target = ctx.R14 & ~1u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58712688)) goto R58712688;
                if (Recomp.TakePendingResume(58712744)) goto R58712744;
            }

            Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 58712664);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58712664);
            }

            // 0x037fe258 :  push       { r3,r4,r5,r14 }
            uint _sp_37fe258 = ctx.R13;
            // Four words are pushed, r3 at SP-16 up to lr at SP-4.
            uint _la_37fe258 = _sp_37fe258 - (4 * 4);
            Memory.Write32(_la_37fe258, ctx.R3); // r3
            Memory.Write32((_la_37fe258 + 0x4), ctx.R4); // r4
            Memory.Write32((_la_37fe258 + 0x8), ctx.R5); // r5
            Memory.Write32((_la_37fe258 + 0xc), ctx.R14); // lr
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_la_37fe258, 4);
            ctx.R13 = _sp_37fe258 - (4 * 4);
            // 0x037fe25c :  ldr        r1,[DAT_037fe2b0]
            ctx.R1 = Loads.Word(0x37fe2b0);
            // 0x037fe260 :  mov        r4,#0x4
            ctx.R4 = unchecked((uint)(4));
            // 0x037fe264 :  mov        r5,r0
            ctx.R5 = ctx.R0;
            // 0x037fe268 :  mov        r0,r4
            ctx.R0 = ctx.R4;
            // FUN_037FBCA4 is called with r0 = 4 and r1 = the word stored at 0x037FE2B0. r4 keeps
            // the 4 and r5 keeps the argument block across the call.
            Scheduler.Cycles += 1 * 4L;
            // 0x037fe26c :  bl         FUN_037fbca4
            ctx.R14 = 0x37fe270;
            Recomp.PushActiveCall(0x37fe270);
            Funcs.FUN_037FBCA4(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712688))
                {
                    return;
                }
            }
        // Adding 0x4000000 is done as subtracting 4227858432 (0xFC000000), which wraps to the same
        // sum, so r4 = 4 gives r2 = 0x04000004. The new halfword keeps the low six bits of the
        // current value, puts the low byte of the signed halfword at offset 0x10 into bits 8-15
        // (shift left 24, right 16) and moves its bit 8 to bit 7. Example: field 0x01A5 and
        // current 0x0012 give 0xA500 | 0x12 | 0x80 = 0xA592.
        R58712688:

            Scheduler.Cycles += 34L;
            // 0x037fe270 :  ldrsh      r3,[r5,#0x10]
            ctx.R3 = Loads.SignedHalfword(ctx.R5 + 0x10);
            // 0x037fe274 :  add        r2,r4,#0x4000000
            ctx.R2 = ctx.R4 - 4227858432u;
            // 0x037fe278 :  ldrh       r1,[r2,#0x0]
            ctx.R1 = Loads.Halfword(ctx.R2);
            // 0x037fe27c :  mov        r0,r3, LSL #0x18
            ctx.R0 = unchecked(ctx.R3 << 0x18);
            // 0x037fe280 :  and        r1,r1,#0x3f
            ctx.R1 = unchecked(ctx.R1 & (uint)((long)63));
            // 0x037fe284 :  and        r3,r3,#0x100
            ctx.R3 = unchecked(ctx.R3 & (uint)((long)256));
            // 0x037fe288 :  orr        r0,r1,r0, LSR #0x10
            ctx.R0 = unchecked(ctx.R1 | (ctx.R0 >> 0x10));
            // 0x037fe28c :  orr        r0,r0,r3, ASR #0x1
            ctx.R0 = unchecked(ctx.R0 | (uint)((int)ctx.R3 >> 1));
            // 0x037fe290 :  strh       r0,[r2,#0x0]
            Memory.Write16(ctx.R2, (ushort)(ctx.R0 & 0xFFFF));
            // 0x037fe294 :  ldrh       r1,[r2,#0x0]
            ctx.R1 = Loads.Halfword(ctx.R2);
            // 0x037fe298 :  mov        r0,r4
            ctx.R0 = ctx.R4;
            // 0x037fe29c :  orr        r1,r1,#0x20
            ctx.R1 = unchecked(ctx.R1 | (uint)((long)32));
            // 0x037fe2a0 :  strh       r1,[r2,#0x0]
            Memory.Write16(ctx.R2, (ushort)(ctx.R1 & 0xFFFF));
            // A second read-modify-write then sets bit 5 (0x20) in the reread halfword, so 0xA592
            // becomes 0xA5B2. FUN_037FBDD4 is then called with r0 = 4 again.
            Scheduler.Cycles += 1 * 4L;
            // 0x037fe2a4 :  bl         FUN_037fbdd4
            ctx.R14 = 0x37fe2a8;
            Recomp.PushActiveCall(0x37fe2a8);
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712744))
                {
                    return;
                }
            }
        // 0x037FE2A8, the return from FUN_037FBDD4.
        R58712744:

            Scheduler.Cycles += 6L;

            // 0x037fe2a8 :  pop        { r3,r4,r5,r14 }
            uint _spo_37fe2a8 = ctx.R13;
            uint _lo_37fe2a8 = _spo_37fe2a8;
            ctx.R3 = Memory.Read32(_lo_37fe2a8); // r3@0x0
            ctx.R4 = Memory.Read32((_lo_37fe2a8 + 0x4)); // r4@0x4
            ctx.R5 = Memory.Read32((_lo_37fe2a8 + 0x8)); // r5@0x8
            ctx.R14 = Memory.Read32((_lo_37fe2a8 + 0xc)); // r14@0xc
            // Same SequentialSaving credit as the push, for four words.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lo_37fe2a8, 4);
            ctx.R13 = _spo_37fe2a8 + 4 * 4;
            {
                uint _til_37fe258 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_til_37fe258, (_til_37fe258 & 1u) != 0);
                // This routine has no labelled re-entry point, so any popped address from
                // 0x037FE25A to 0x037FE2AF other than the return target raises JumpError.
                if ((_til_37fe258 & ~1u) != __return_target) { if ((_til_37fe258 & ~1u) >= 0x037FE25A && (_til_37fe258 & ~1u) < 0x037FE2B0) throw Recomp.JumpError("FUN_037FE258", 0x037FE2AC, _til_37fe258);
                uint _telr_37fe258 = ctx.R14;
                Recomp.IndirectJump(ctx, _til_37fe258);
                Recomp.TailJump(ctx, _telr_37fe258, __return_target);
            } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), (byte)0xFF);
        }

        /// <summary>
        /// 0x037fe2b4 .. 0x037fe2d8 — size 0x24
        /// </summary>
        public static void FUN_037FE2B4(RecompContext ctx)
        {
            // 58712756 is 0x037FE2B4, and the only resume point, 58712776, is 0x037FE2C8, the
            // return from FUN_037FE6B0.
            Recomp.NoteEntry(58712756);
            uint __return_target = ctx.R14 & ~1u;

            // Taking the pending resume skips the whole entry block and lands in the loop at
            // 0x037FE2C8. Because of the short-circuit, TakePendingResume is only consulted when a
            // resume is pending.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58712776))
            {
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 58712756);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58712756);
                }

                // 0x037fe2b4 :  push       { r3,r4,r5,r14 }
                uint _sp_37fe2b4 = ctx.R13;
                uint _la_37fe2b4 = _sp_37fe2b4 - (4 * 4);
                Memory.Write32(_la_37fe2b4, ctx.R3); // r3
                Memory.Write32((_la_37fe2b4 + 0x4), ctx.R4); // r4
                Memory.Write32((_la_37fe2b4 + 0x8), ctx.R5); // r5
                Memory.Write32((_la_37fe2b4 + 0xc), ctx.R14); // lr
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_la_37fe2b4, 4);
                ctx.R13 = _sp_37fe2b4 - (4 * 4);
                // 0x037fe2b8 :  movs       r4,r1
                uint _t37fe2b8 = ctx.R1;
                // movs sets only N and Z from r1; C and V keep their earlier values because no
                // shift is involved.
                ctx.N = ((int)_t37fe2b8 < 0);
                ctx.Z = (_t37fe2b8 == 0);
                ctx.R4 = _t37fe2b8;
                // 0x037fe2bc :  mov        r5,r0
                ctx.R5 = ctx.R0;
                // 0x037fe2c0 :  bne        LAB_037fe2c8
                if (!ctx.Z)
                {
                    // A nonzero r1 skips the call. With r1 zero, FUN_037FE6B0 runs first, and r4
                    // still holds that zero for the store below.
                    Scheduler.Cycles += 1 * 4L;
                }
                else
                {
                    Scheduler.Cycles += 2L;
                    Scheduler.Cycles += 1 * 4L;
                    // 0x037fe2c4 :  bl         FUN_037fe6b0
                    ctx.R14 = 0x37fe2c8;
                    Recomp.PushActiveCall(0x37fe2c8);
                    Funcs.FUN_037FE6B0(ctx);
                    Recomp.PopActiveCall();

                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(58712776))
                        {
                            return;
                        }
                    }
                }
            }

            // The loop lets an epilogue jump to 0x037FE2C8 rerun the tail; a normal return leaves
            // through break after one pass.
            while (true)
            {
            // LAB_037fe2c8
                Scheduler.Cycles += 10L;
                // 0x037fe2c8 :  cmp        r5,#0x0
                {
                uint _t37fe2c8 = ctx.R5;
                uint _v37fe2c8 = 0u;
                uint _r37fe2c8 = _t37fe2c8 - _v37fe2c8;
                ctx.N = ((int)_r37fe2c8 < 0);
                ctx.Z = (_r37fe2c8 == 0);
                ctx.C = _t37fe2c8 >= _v37fe2c8;
                ctx.V = (((_t37fe2c8 ^ _v37fe2c8) & (_t37fe2c8 ^ _r37fe2c8)) >> 31) != 0;
                // 0x037fe2cc :  strne      r4,[r5,#0x8]
                if (!ctx.Z)
                {
                    // The second argument is stored at offset 0x8 of the block only when the block
                    // pointer is nonzero; a null pointer means no write at all.
                    Memory.Write32((ctx.R5 + 0x8), ctx.R4);
                }
                }

                // 0x037fe2d0 :  pop        { r3,r4,r5,r14 }
                uint _spo_37fe2d0 = ctx.R13;
                uint _lo_37fe2d0 = _spo_37fe2d0;
                ctx.R3 = Memory.Read32(_lo_37fe2d0); // r3@0x0
                ctx.R4 = Memory.Read32((_lo_37fe2d0 + 0x4)); // r4@0x4
                ctx.R5 = Memory.Read32((_lo_37fe2d0 + 0x8)); // r5@0x8
                ctx.R14 = Memory.Read32((_lo_37fe2d0 + 0xc)); // r14@0xc
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_lo_37fe2d0, 4);
                // The pop reads from the current SP, so a continued pass pops again from wherever
                // SP points after the first pop.
                ctx.R13 = _spo_37fe2d0 + 4 * 4;
                {
                    uint _til_37fe2b4 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_til_37fe2b4, (_til_37fe2b4 & 1u) != 0);
                    // A popped address of 0x037FE2C8 re-enters the loop. Any other address from
                    // 0x037FE2B6 to 0x037FE2D7 raises JumpError.
                    if ((_til_37fe2b4 & ~1u) != __return_target) { if ((_til_37fe2b4 & ~1u) == 0x037FE2C8) continue;
                    if ((_til_37fe2b4 & ~1u) >= 0x037FE2B6 && (_til_37fe2b4 & ~1u) < 0x037FE2D8) throw Recomp.JumpError("FUN_037FE2B4", 0x037FE2D4, _til_37fe2b4);
                    uint _telr_37fe2b4 = ctx.R14;
                    Recomp.IndirectJump(ctx, _til_37fe2b4);
                    Recomp.TailJump(ctx, _telr_37fe2b4, __return_target);
                } }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), (byte)0xFF);
        }

        /// <summary>
        /// 0x037fe2d8 .. 0x037fe320 — size 0x48
        /// </summary>
        public static void FUN_037FE2D8(RecompContext ctx)
        {
            // The resume points are the returns from its three calls (0x037FE2E4, 0x037FE308,
            // 0x037FE318), plus 0x037FE300 and 0x037FE314, which the epilogue can also jump back
            // to.
            Recomp.NoteEntry(58712792);
            uint __return_target = ctx.R14 & ~1u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58712804)) goto R58712804;
                if (Recomp.TakePendingResume(58712832)) goto R58712832;
                if (Recomp.TakePendingResume(58712840)) goto R58712840;
                if (Recomp.TakePendingResume(58712852)) goto R58712852;
                if (Recomp.TakePendingResume(58712856)) goto R58712856;
            }

            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 58712792);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58712792);
            }

            // 0x037fe2d8 :  push       { r3,r4,r5,r14 }
            uint _sp_37fe2d8 = ctx.R13;
            uint _la_37fe2d8 = _sp_37fe2d8 - (4 * 4);
            Memory.Write32(_la_37fe2d8, ctx.R3); // r3
            Memory.Write32((_la_37fe2d8 + 0x4), ctx.R4); // r4
            Memory.Write32((_la_37fe2d8 + 0x8), ctx.R5); // r5
            Memory.Write32((_la_37fe2d8 + 0xc), ctx.R14); // lr
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_la_37fe2d8, 4);
            ctx.R13 = _sp_37fe2d8 - (4 * 4);
            // 0x037fe2dc :  mov        r5,r0
            ctx.R5 = ctx.R0;
            // r5 keeps the block pointer from r0 across FUN_037FE584.
            Scheduler.Cycles += 1 * 4L;
            // 0x037fe2e0 :  bl         FUN_037fe584
            ctx.R14 = 0x37fe2e4;
            Recomp.PushActiveCall(0x37fe2e4);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712804))
                {
                    return;
                }
            }
        // r4 takes FUN_037FE584's result, and offset 0x24 of the block is set to 1 on both paths
        // before the first word is tested. r0 is only changed on the nonzero path, so on the zero
        // path r0 still equals r4 when FUN_037FE598 is called.
        R58712804:

            Scheduler.Cycles += 14L;
            // 0x037fe2e4 :  ldr        r1,[r5,#0x0]
            ctx.R1 = Loads.Word(ctx.R5);
            // 0x037fe2e8 :  mov        r2,#0x1
            ctx.R2 = unchecked((uint)(1));
            // 0x037fe2ec :  mov        r4,r0
            ctx.R4 = ctx.R0;
            // 0x037fe2f0 :  str        r2,[r5,#0x24]
            Memory.Write32((ctx.R5 + 0x24), ctx.R2);
            // 0x037fe2f4 :  cmp        r1,#0x0
            {
            // 0x037fe2f8 :  beq        LAB_037fe314
            uint _t37fe2f4 = ctx.R1;
            uint _v37fe2f4 = 0u;
            uint _r37fe2f4 = _t37fe2f4 - _v37fe2f4;
            ctx.N = ((int)_r37fe2f4 < 0);
            ctx.Z = (_r37fe2f4 == 0);
            ctx.C = _t37fe2f4 >= _v37fe2f4;
            ctx.V = (((_t37fe2f4 ^ _v37fe2f4) & (_t37fe2f4 ^ _r37fe2f4)) >> 31) != 0;
            // A nonzero first word leads to FUN_037FE0EC being called with the block, after which
            // the first word is cleared. A zero word skips both and goes straight to the
            // FUN_037FE598 call.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 1 * 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 1 * 4L;
                goto R58712852;
            }
            }
        // 0x037FE300, also reachable from the epilogue switch.
        R58712832:

            Scheduler.Cycles += 1 * 4L;
            // 0x037fe300 :  mov        r0,r5
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 1 * 4L;
            // 0x037fe304 :  bl         FUN_037fe0ec
            ctx.R14 = 0x37fe308;
            Recomp.PushActiveCall(0x37fe308);
            Funcs.FUN_037FE0EC(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712840))
                {
                    return;
                }
            }
        // 0x037FE308: r1 = 0 is written into the first word of the block, and r0 is restored from
        // r4 for FUN_037FE598.
        R58712840:

            Scheduler.Cycles += 6L;
            // 0x037fe308 :  mov        r1,#0x0
            ctx.R1 = unchecked((uint)(0));
            // 0x037fe30c :  mov        r0,r4
            ctx.R0 = ctx.R4;
            // 0x037fe310 :  str        r1,[r5,#0x0]
            Memory.Write32(ctx.R5, ctx.R1);
        // 0x037FE314, where both paths meet before FUN_037FE598.
        R58712852:

            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 1 * 4L;
            // 0x037fe314 :  bl         FUN_037fe598
            ctx.R14 = 0x37fe318;
            Recomp.PushActiveCall(0x37fe318);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712856))
                {
                    return;
                }
            }
        // 0x037FE318, the return from FUN_037FE598.
        R58712856:

            Scheduler.Cycles += 6L;
            // 0x037fe318 :  pop        { r3,r4,r5,r14 }
            uint _spo_37fe318 = ctx.R13;
            uint _lo_37fe318 = _spo_37fe318;
            ctx.R3 = Memory.Read32(_lo_37fe318); // r3@0x0
            ctx.R4 = Memory.Read32((_lo_37fe318 + 0x4)); // r4@0x4
            ctx.R5 = Memory.Read32((_lo_37fe318 + 0x8)); // r5@0x8
            ctx.R14 = Memory.Read32((_lo_37fe318 + 0xc)); // r14@0xc
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lo_37fe318, 4);
            ctx.R13 = _spo_37fe318 + 4 * 4;
            {
                uint _til_37fe2d8 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_til_37fe2d8, (_til_37fe2d8 & 1u) != 0);
                // 0x037FE300 and 0x037FE314 re-enter at their labels. Any other address from
                // 0x037FE2DA to 0x037FE31F raises JumpError.
                if ((_til_37fe2d8 & ~1u) != __return_target) { switch (_til_37fe2d8 & ~1u) {
                    case 0x037FE300: goto R58712832;
                    case 0x037FE314: goto R58712852;
                }
                if ((_til_37fe2d8 & ~1u) >= 0x037FE2DA && (_til_37fe2d8 & ~1u) < 0x037FE320) throw Recomp.JumpError("FUN_037FE2D8", 0x037FE31C, _til_37fe2d8);
                uint _telr_37fe2d8 = ctx.R14;
                Recomp.IndirectJump(ctx, _til_37fe2d8);
                Recomp.TailJump(ctx, _telr_37fe2d8, __return_target);
            } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), (byte)0xFF);
        }

        /// <summary>
        /// 0x037fe320 .. 0x037fe378 — size 0x58
        /// </summary>
        public static void FUN_037FE320(RecompContext ctx)
        {
            // The resume points are 0x037FE32C and 0x037FE33C, the returns from FUN_037FE584 and
            // FUN_037FE6B0.
            Recomp.NoteEntry(58712864);
            uint __return_target = ctx.R14 & ~1u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58712876)) goto R58712876;
                if (Recomp.TakePendingResume(58712892)) goto R58712892;
            }

            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 58712864);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58712864);
            }

            // 0x037fe320 :  push       { r3,r4,r5,r6,r7,r14 }
            uint _sp_37fe320 = ctx.R13;
            // Six words are pushed and this method has no matching pop, so the frame is still on
            // the guest stack when control moves to FUN_037FE378.
            uint _la_37fe320 = _sp_37fe320 - (6 * 4);
            Memory.Write32(_la_37fe320, ctx.R3); // r3
            Memory.Write32((_la_37fe320 + 0x4), ctx.R4); // r4
            Memory.Write32((_la_37fe320 + 0x8), ctx.R5); // r5
            Memory.Write32((_la_37fe320 + 0xc), ctx.R6); // r6
            Memory.Write32((_la_37fe320 + 0x10), ctx.R7); // r7
            Memory.Write32((_la_37fe320 + 0x14), ctx.R14); // lr
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_la_37fe320, 6);
            ctx.R13 = _sp_37fe320 - (6 * 4);
            // 0x037fe324 :  mov        r7,r0
            ctx.R7 = ctx.R0;
            // r7 keeps the argument so it can be tested after FUN_037FE584 returns.
            Scheduler.Cycles += 1 * 4L;
            // 0x037fe328 :  bl         FUN_037fe584
            ctx.R14 = 0x37fe32c;
            Recomp.PushActiveCall(0x37fe32c);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(58712876))
                {
                    return;
                }
            }
        // r5 keeps FUN_037FE584's result. This method does not pass it to FUN_037FE598 itself.
        R58712876:

            Scheduler.Cycles += 6L;
            // 0x037fe32c :  mov        r5,r0
            ctx.R5 = ctx.R0;
            // 0x037fe330 :  cmp        r7,#0x0
            {
            // 0x037fe334 :  bne        LAB_037fe33c
            uint _t37fe330 = ctx.R7;
            uint _v37fe330 = 0u;
            uint _r37fe330 = _t37fe330 - _v37fe330;
            ctx.N = ((int)_r37fe330 < 0);
            ctx.Z = (_r37fe330 == 0);
            ctx.C = _t37fe330 >= _v37fe330;
            ctx.V = (((_t37fe330 ^ _v37fe330) & (_t37fe330 ^ _r37fe330)) >> 31) != 0;
            // A zero argument triggers FUN_037FE6B0; a nonzero one skips straight to 0x037FE33C.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 1 * 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 1 * 4L;
                // 0x037fe338 :  bl         FUN_037fe6b0
                ctx.R14 = 0x37fe33c;
                Recomp.PushActiveCall(0x37fe33c);
                Funcs.FUN_037FE6B0(ctx);
                Recomp.PopActiveCall();

                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(58712892))
                    {
                        return;
                    }
                }
            }
            }
        // The word at 0x037FE390 is a base address, and the word at base+0xC is a second pointer.
        // r6 becomes the word at offset 0x18 of that pointer, or 0 when the pointer is null, while
        // r4 is set to 0.
        R58712892:

            Scheduler.Cycles += 18L;
            // 0x037fe33c :  ldr        r0,[DAT_037fe390]
            ctx.R0 = Loads.Word(0x37fe390);
            // 0x037fe340 :  mov        r4,#0x0
            ctx.R4 = unchecked((uint)(0));
            // 0x037fe344 :  ldr        r0,[r0,#0xc]
            ctx.R0 = Loads.Word((ctx.R0 + 0xc));
            // 0x037fe348 :  cmp        r0,#0x0
            {
            // 0x037fe34c :  ldrne      r6,[r0,#0x18]
            uint _t37fe348 = ctx.R0;
            uint _v37fe348 = 0u;
            uint _r37fe348 = _t37fe348 - _v37fe348;
            ctx.N = ((int)_r37fe348 < 0);
            ctx.Z = (_r37fe348 == 0);
            ctx.C = _t37fe348 >= _v37fe348;
            ctx.V = (((_t37fe348 ^ _v37fe348) & (_t37fe348 ^ _r37fe348)) >> 31) != 0;
            // The ldrne and moveq depend on opposite values of Z, so exactly one of them sets r6;
            // the extra 2 cycles are charged only when the load runs.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R6 = Loads.Word((ctx.R0 + 0x18));
            }
            // 0x037fe350 :  moveq      r6,#0x0
            if (ctx.Z)
            {
                ctx.R6 = unchecked((uint)(0));
            }
            }
            // 0x037fe354 :  b          LAB_037fe378
            Scheduler.Cycles += 1 * 4L;
            // The branch to 0x037FE378 becomes a direct call to FUN_037FE378, with r4 = 0, r5, r6
            // and r7 as set here. TailJump follows, given the R14 captured beforehand and this
            // method's return target.
            uint _til_37fe320 = ctx.R14;
            Funcs.FUN_037FE378(ctx);
            Recomp.TailJump(ctx, _til_37fe320, __return_target);
        }
    }
}
