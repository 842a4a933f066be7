/*
 * Runs a fixed sequence of calls over an object whose address arrives in R0 and stays in R5
 * throughout. First it makes an indirect call through the table at R0+56. Next it walks a 17-slot
 * pointer array at offset 0x380, making an indirect call for each non-null entry. It then calls
 * FUN_020249A8 and FUN_0202FAE4. A second walk passes each non-null slot to FUN_0205A8B4 and
 * zeroes it. Every call is followed by an unwinding check, and the resume labels let a suspended
 * run re-enter just after the interrupted call; the same labels also serve as targets when the
 * popped return address lands inside this function.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x0205b2fc
        public static void FUN_0205B2FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205b2fc);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to decide whether control goes straight back to the
            // caller.
            var extLR = ctx.R14 & ~1u;
            // When a resume is pending, control jumps to the label just after the call where
            // execution was suspended; each TakePendingResume consumes one matching address.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205b308))
                {
                    goto resume_0x0205b308;
                }
                if (Recomp.TakePendingResume(0x0205b30e))
                {
                    goto resume_0x0205b30e;
                }
                if (Recomp.TakePendingResume(0x0205b320))
                {
                    goto resume_0x0205b320;
                }
                if (Recomp.TakePendingResume(0x0205b32a))
                {
                    goto resume_0x0205b32a;
                }
                if (Recomp.TakePendingResume(0x0205b332))
                {
                    goto resume_0x0205b332;
                }
                if (Recomp.TakePendingResume(0x0205b338))
                {
                    goto resume_0x0205b338;
                }
                if (Recomp.TakePendingResume(0x0205b346))
                {
                    goto resume_0x0205b346;
                }
                if (Recomp.TakePendingResume(0x0205b34a))
                {
                    goto resume_0x0205b34a;
                }
            }
            // Fetch cycles for the block are charged first, then scheduler events run once the
            // count reaches the next deadline; each loop head repeats this, so long loops still
            // service events.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b2e0, 2, true) + CPUTiming.FetchCycles(0x0205b2fc + 4, 4, true);
            Recomp.NoteBlock(ctx, 0x0205b2fc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205b2fc);
            }

            // Pushes R3–R7 and LR as a 24-byte frame at SP-24, lowest register at the lowest
            // address, so the epilogue pops them in the same order; R3 is saved and restored too,
            // so the caller's R3 is preserved.
            var _30 = ctx.R13;
            var _31 = _30 - 24u;
            Memory.Write32(_31, ctx.R3);
            Memory.Write32(_31 + 4u, ctx.R4);
            Memory.Write32(_31 + 8u, ctx.R5);
            Memory.Write32(_31 + 12u, ctx.R6);
            Memory.Write32(_31 + 16u, ctx.R7);
            Memory.Write32(_31 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_31, 6, true);
            ctx.R13 = _30 - 24u;
            // R5 keeps the object pointer for the whole function, because every call may overwrite
            // R0.
            ctx.R5 = ctx.R0;
            var _32 = ctx.R0;
            var _33 = (uint)(56);
            var _34 = _32 + _33;
            // Flags follow an ADD of 56: C is set on unsigned carry, and V is set when both
            // operands share a sign that the result lacks.
            ctx.N = (int)(_34) < 0;
            ctx.Z = _34 == 0;
            ctx.C = _34 < _32;
            ctx.V = ((int)((_32 ^ _34) & (_33 ^ _34)) < 0);
            ctx.R0 = _34;
            // Two loads: the word at object+56 is a table pointer, and that table's word at offset
            // 24 is the callee address, which is called with R0 = object+56.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + (uint)(24));
            var _35 = ctx.R1;
            // Return address 0x0205b309 has bit 0 set, which marks the return as landing in Thumb
            // code.
            ctx.R14 = 0x0205b309;
            Scheduler.Cycles += CPUTiming.JumpCycles(_35, (_35 & 1) != 0);
            ctx.R14 = 0x0205b309;
            var target_0x0205b308 = Recomp.LookupFunc(_35);
            target_0x0205b308(ctx);
            // If the callee started unwinding and this function is not the resume point, it
            // returns at once; the label below is re-entered later through TakePendingResume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b308))
            {
                return;
            }
        resume_0x0205b308:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b2fc + 4, 3, true);
            ctx.R6 = (uint)(14);
            ctx.R4 = 0;
            // 14 << 6 = 896 (0x380), the byte offset of the slot array inside the object; R4 is
            // the slot index and starts at 0.
            ctx.R6 = (uint)(ctx.R6 << 6);
        resume_0x0205b30e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b2fc + 4, 5, true);
            Recomp.NoteBlock(ctx, 0x0205b30e);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205b30e);
            }

            // The slot address is R5 + R4*4 + 896, so R4 = 2 reads R5 + 0x388; a zero slot skips
            // the call and goes straight to the index increment.
            ctx.R0 = (uint)(ctx.R4 << 2);
            ctx.R0 = (uint)(ctx.R5 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
            var _39 = ctx.R0;
            ctx.Z = _39 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205b320, true);
                goto resume_0x0205b320;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b2fc + 4, 4, true);
            // For a non-null slot, the call goes through the table pointer held at entry+12, again
            // using the function pointer at table offset 24, with R0 = entry+12.
            var _43 = ctx.R0;
            var _44 = (uint)(12);
            var _45 = _43 + _44;
            ctx.N = (int)(_45) < 0;
            ctx.Z = _45 == 0;
            ctx.C = _45 < _43;
            ctx.V = ((int)((_43 ^ _45) & (_44 ^ _45)) < 0);
            ctx.R0 = _45;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + (uint)(24));
            var _46 = ctx.R1;
            ctx.R14 = 0x0205b321;
            Scheduler.Cycles += CPUTiming.JumpCycles(_46, (_46 & 1) != 0);
            ctx.R14 = 0x0205b321;
            var target_0x0205b320 = Recomp.LookupFunc(_46);
            target_0x0205b320(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b320))
            {
                return;
            }
        resume_0x0205b320:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b320, 3, true);
            // Subtracting 17 and looping on N != V is a signed less-than test, so R4 runs 0..16.
            // At R4 = 16 the increment gives 17, and 17-17 = 0 with N = V = 0, so the loop stops
            // after 17 slots.
            ctx.R4 = (uint)(ctx.R4 + 1);
            var _54 = ctx.R4;
            var _55 = (uint)(17);
            var _56 = _54 - _55;
            ctx.N = (int)(_56) < 0;
            ctx.Z = _56 == 0;
            ctx.C = _54 >= _55;
            ctx.V = ((int)((_54 ^ _55) & (_54 ^ _56)) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205b30e, true);
                goto resume_0x0205b30e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b320, 2, true);
            // FUN_020249A8 is called with the registers as the first loop left them.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true); ctx.R14 = 0x0205b32b; Recomp.PushActiveCall(0x0205b32a); Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b32a)) return;
        resume_0x0205b32a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b320, 4, true);
            // R0 is rebuilt as object+56 for FUN_0202FAE4, the same sub-object the first indirect
            // call used.
            ctx.R0 = ctx.R5;
            var _58 = ctx.R0;
            var _59 = (uint)(56);
            var _60 = _58 + _59;
            ctx.N = (int)(_60) < 0;
            ctx.Z = _60 == 0;
            ctx.C = _60 < _58;
            ctx.V = ((int)((_58 ^ _60) & (_59 ^ _60)) < 0);
            ctx.R0 = _60;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202fae4, true); ctx.R14 = 0x0205b333; Recomp.PushActiveCall(0x0205b332); Funcs.FUN_0202FAE4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b332)) return;
        resume_0x0205b332:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b320, 3, true);
            // For the second pass the 0x380 offset is held in R7, and R6 = R5 + R4*4, so the slot
            // address R6+R7 survives the call for the store that follows.
            ctx.R7 = (uint)(14);
            ctx.R4 = 0;
            ctx.R7 = (uint)(ctx.R7 << 6);
        resume_0x0205b338:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b320, 4, true) + CPUTiming.FetchCycles(0x0205b340, 1, true);
            Recomp.NoteBlock(ctx, 0x0205b338);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205b338);
            }

            ctx.R0 = (uint)(ctx.R4 << 2);
            ctx.R6 = (uint)(ctx.R5 + ctx.R0);
            // CMP with 0: only Z is used, and a null slot skips both the call and the clearing
            // store.
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R7);
            var _66 = ctx.R0;
            var _67 = (uint)(0);
            var _68 = _66 - _67;
            ctx.N = (int)(_68) < 0;
            ctx.Z = _68 == 0;
            ctx.C = _66 >= _67;
            ctx.V = ((int)((_66 ^ _67) & (_66 ^ _68)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205b34a, true);
                goto resume_0x0205b34a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b340, 2, true);
            // FUN_0205A8B4 receives the slot's pointer in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205a8b4, true); ctx.R14 = 0x0205b347; Recomp.PushActiveCall(0x0205b346); Funcs.FUN_0205A8B4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b346)) return;
        resume_0x0205b346:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b340, 2, true);
            // The slot is zeroed only after the call returns, so each visited non-null slot reads
            // zero once its turn is done.
            ctx.R0 = (uint)(0);
            Memory.Write32(ctx.R6 + ctx.R7, ctx.R0);
        resume_0x0205b34a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b338 + 8, 3, true);
            // The same signed bound as the first loop limits this pass to indices 0..16.
            ctx.R4 = (uint)(ctx.R4 + 1);
            var _76 = ctx.R4;
            var _77 = (uint)(17);
            var _78 = _76 - _77;
            ctx.N = (int)(_78) < 0;
            ctx.Z = _78 == 0;
            ctx.C = _76 >= _77;
            ctx.V = ((int)((_76 ^ _77) & (_76 ^ _78)) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205b338, true);
                goto resume_0x0205b338;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205b338 + 8, 1, true);
            // Pops the frame in push order and raises SP by 24; the saved LR becomes the return
            // target.
            var _79 = ctx.R13;
            var _80 = _79;
            ctx.R3 = Memory.Read32(_80);
            ctx.R4 = Memory.Read32(_80 + 4u);
            ctx.R5 = Memory.Read32(_80 + 8u);
            ctx.R6 = Memory.Read32(_80 + 12u);
            ctx.R7 = Memory.Read32(_80 + 16u);
            var _81 = Memory.Read32(_80 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_80, 6, false);
            ctx.R13 = _79 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_81, (_81 & 1) != 0);
            // When the popped address matches the caller's LR, the common case, only the Thumb
            // state is updated.
            if ((_81 & ~1u) == extLR)
            {
                goto jump_resolved_0x0205b3f8;
            }
            // A popped address equal to one of this function's labels continues there. Any other
            // address in 0x0205b2fe..0x0205b351 has no label and raises a JumpError; the unsigned
            // subtract-and-compare with 84 also rejects lower addresses, because they wrap.
            switch (_81 & ~1u)
            {
                case 0x0205b308: goto resume_0x0205b308;
                case 0x0205b30e: goto resume_0x0205b30e;
                case 0x0205b320: goto resume_0x0205b320;
                case 0x0205b338: goto resume_0x0205b338;
                case 0x0205b34a: goto resume_0x0205b34a;
                default:
                if ((_81 & ~1u) - 0x0205b2feu < 84u)
                {
                    throw Recomp.JumpError("FUN_0205B2FC", 0x0205b350, _81);
                }
                break;
            }
            // The address lies outside this function, so control is dispatched there and finished
            // through TailJump with the current LR and the caller's LR.
            var _82 = ctx.R14;
            Recomp.IndirectJump(ctx, _81);
            Recomp.TailJump(ctx, _82, extLR);
        // Sets the CPSR T bit (bit 5) from bit 0 of the return address and keeps all other bits.
        jump_resolved_0x0205b3f8:
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020) | (uint)((_81 & 1) << 5), 0xFF);
        }
    }
}
