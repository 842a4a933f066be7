/*
 * Walks a singly linked list whose head word is at r0 and finds the nodes directly before and
 * after the two-word start/end range pointed to by r1. It widens a stack copy of that range over
 * each adjacent neighbour and calls FUN_0201AFEC with r0 and that neighbour. A node spans from its
 * own address to that address + 16 + its word at offset 4, and its word at offset 12 links to the
 * next node. If the widened range is at least 16 bytes, the copy goes to FUN_0201B028, that result
 * goes to FUN_0201B008 and the method returns 1; otherwise it returns 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201B298(RecompContext ctx)
        {
            #region Function body
            Recomp.NoteEntry(0x201b298);
            // _return is the caller's return address with the Thumb bit cleared; each exit
            // compares the popped link register with it to tell a plain return from a redirected
            // jump.
            uint _return = ctx.R14 & ~1u;

            // Resume inside a suspended frame if a recompiler re-entry
            // request is pending.
            if (Recomp.HasPendingResume)
            {
            // A pending resume jumps straight to one of the labels below and skips the prologue,
            // so it relies on the frame of the suspended run still holding the saved registers and
            // the local range copy.
            if (Recomp.TakePendingResume(0x201b2b2)) goto L_0201b2b2;
            if (Recomp.TakePendingResume(0x201b2ba)) goto L_0201b2ba;
            if (Recomp.TakePendingResume(0x201b2d0)) goto L_0201b2d0;
            if (Recomp.TakePendingResume(0x201b2d2)) goto L_0201b2d2;
            if (Recomp.TakePendingResume(0x201b2d8)) goto L_0201b2d8;
            if (Recomp.TakePendingResume(0x201b2f4)) goto L_0201b2f4;
            if (Recomp.TakePendingResume(0x201b2f6)) goto L_0201b2f6;
            if (Recomp.TakePendingResume(0x201b306)) goto L_0201b306;
            if (Recomp.TakePendingResume(0x201b30e)) goto L_0201b30e;
            if (Recomp.TakePendingResume(0x201b318)) goto L_0201b318;
            }

            // Charges the fetch cost of the instructions leading into the first block; each later
            // FetchCycles or JumpCycles addition keeps Scheduler.Cycles in step with the block
            // that actually ran.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b280, 4, true)
                              + CPUTiming.FetchCycles(0x201b2a0, 8, true);

            // Block header
            Recomp.NoteBlock(ctx, 0x201b298);
            // Once the cycle count reaches the next scheduled event, events are serviced before
            // any effect of this block runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x201b298);

            // Prologue: push r4-r6, lr
            uint _sp = ctx.R13;
            uint _sp2 = _sp - (uint)16;
            Write32(_sp2 + (uint)0, ctx.R4);
            Write32(_sp2 + (uint)4, ctx.R5);
            Write32(_sp2 + (uint)8, ctx.R6);
            // R14 is stored last at offset 12, the slot that each epilogue reads back as the
            // return address.
            Write32(_sp2 + (uint)12, ctx.R14);

            // The four stores are sequential, so the estimated saving from SequentialSaving is
            // taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp2, 4, true);

            ctx.R13 = _sp - (uint)16;
            // Reserves 8 more bytes: [sp] and [sp+4] get a working copy of the start and end words
            // from r1's pair, which the merges widen without writing to the caller's pair.
            ctx.R13 = ctx.R13 - (uint)0x8;
            ctx.R5 = ctx.R1;
            ctx.R6 = ctx.R0;
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((ctx.R5 + 0x4)));
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((ctx.R5 + 0x0)));
            Write32(ctx.R13 + (uint)4, ctx.R0);
            Write32(ctx.R13 + (uint)0, ctx.R1);
            // r1 becomes the first node; r4 will hold the last node found below the range start,
            // with 0 meaning none was found.
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R6));
            ctx.R4 = 0;
            ctx.Z = ctx.R1 == (uint)(0);
            // An empty list skips the walk; the predecessor check then fails too because r4 is 0,
            // so only the size of the unchanged range is tested.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b2d8, true);
                goto L_0201b2d8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2a0, 1, true);
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R5));

            L_0201b2b2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2a0, 2, true);
            // Block header
            Recomp.NoteBlock(ctx, 0x201b2b2);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x201b2b2);
            // Unsigned comparison of node address against range start: a node below the start
            // becomes the predecessor candidate and the walk continues, and the first node at or
            // above the start ends the walk.
            ctx.C = ctx.R1 >= ctx.R0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b2ba, true);
                goto L_0201b2ba;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2a0, 2, true);
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201b2d2, true);
            goto L_0201b2d2;

            L_0201b2ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2a0, 3, true);
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((ctx.R5 + 0x4)));
            // Only a node that begins exactly at the range end is merged; any other node at or
            // above the start ends the walk with no change.
            ctx.Z = ctx.R1 - ctx.R0 == (uint)(0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b2d8, true);
                goto L_0201b2d8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2c0, 8, true);
            ctx.R0 = ctx.R1;
            // The node's end is its address + 16 + its word at offset 4; for example, node 0x1100
            // holding 0x20 there ends at 0x1130, which becomes the new local end.
            ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((ctx.R1 + 0x4)));
            ctx.R0 = ctx.R0 + (uint)0x10;
            ctx.R0 = ctx.R2 + ctx.R0;
            Write32(ctx.R13 + (uint)4, ctx.R0);
            // Adding 0 copies a register while setting N and Z from the value and clearing C and
            // V, like a flag-setting move; the same pattern appears before each later call.
            uint _ov04 = ctx.R6;
            uint _ov14 = (uint)0;
            uint _ov24 = _ov04 + _ov14;
            ctx.N = (int)(_ov24) < 0;
            ctx.Z = _ov24 == (uint)(0);
            ctx.C = _ov24 < _ov04;
            ctx.V = (int)((_ov04 ^ _ov24) & (_ov14 ^ _ov24)) < 0;
            ctx.R0 = _ov24;
            // FUN_0201AFEC gets the caller's r0 and the following node in r1; its return value is
            // overwritten at L_0201b2d8 without being used.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201afec, true);
            ctx.R14 = 0x201b2d1;
            // The label after the call is recorded around it; if the callee leaves the recompiler
            // unwinding and this frame cannot resume at that label, the method returns at once so
            // the unwind continues outward.
            Recomp.PushActiveCall(0x201b2d0);
            Funcs.FUN_0201AFEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201b2d0))
            {
                return;
            }
            L_0201b2d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2c0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201b2d8, true);
            goto L_0201b2d8;

            L_0201b2d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2c0, 3, true);
            // Follows the link at offset 12; a zero link ends the walk, leaving r4 as the last
            // node below the start.
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((ctx.R1 + 0xc)));
            ctx.Z = ctx.R1 == (uint)(0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b2b2, true);
                goto L_0201b2b2;
            }

            L_0201b2d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2c0, 2, true);
            // Without a predecessor there is nothing to merge on the low side.
            ctx.Z = ctx.R4 == (uint)(0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b2f6, true);
                goto L_0201b2f6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2c0, 2, true) + CPUTiming.FetchCycles(0x201b2e0, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((ctx.R4 + 0x4)));
            ctx.R0 = ctx.R0 + (uint)0x10;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R5));
            // The predecessor is merged only if it ends exactly at the start word of the caller's
            // pair; for example, node 0x0F00 holding 0xF0 at offset 4 ends at 0x1000, which
            // matches a start of 0x1000.
            ctx.Z = ctx.R1 - ctx.R0 == (uint)(0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b2f6, true);
                goto L_0201b2f6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2e0, 5, true);
            ctx.R0 = ctx.R6;
            uint _ov07 = ctx.R4;
            uint _ov17 = (uint)0;
            uint _ov27 = _ov07 + _ov17;
            ctx.N = (int)(_ov27) < 0;
            ctx.Z = _ov27 == (uint)(0);
            ctx.C = _ov27 < _ov07;
            ctx.V = (int)((_ov07 ^ _ov27) & (_ov17 ^ _ov27)) < 0;
            ctx.R1 = _ov27;
            // The predecessor becomes the new local start, and FUN_0201AFEC's return value
            // replaces r4 for the later FUN_0201B008 call.
            Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201afec, true);
            ctx.R14 = 0x201b2f5;
            Recomp.PushActiveCall(0x201b2f4);
            Funcs.FUN_0201AFEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201b2f4))
            {
                return;
            }
            L_0201b2f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2e0, 1, true);
            ctx.R4 = ctx.R0;

            L_0201b2f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b2e0, 5, true);
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((ctx.R13 + 0x4)));
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13));
            // Size of the widened range, computed as end minus start in unsigned arithmetic; after
            // both merges above, 0x1130 - 0x0F00 = 0x230 passes the test, while any size under 16
            // returns 0.
            ctx.R0 = ctx.R1 - ctx.R0;
            uint _ov010 = ctx.R0;
            uint _ov110 = (uint)16;
            uint _ov210 = _ov010 - _ov110;
            ctx.N = (int)(_ov210) < 0;
            ctx.Z = _ov210 == (uint)(0);
            ctx.C = _ov010 >= _ov110;
            ctx.V = (int)((_ov010 ^ _ov110) & (_ov010 ^ _ov210)) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b306, true);
                goto L_0201b306;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201b300, 3, true);
            // Frees the 8-byte local area, then pops r4-r6 and the link register from the slots
            // the prologue filled.
            ctx.R13 = ctx.R13 + (uint)0x8;
            uint _mv010 = 0u;
            ctx.N = (int)(_mv010) < 0;
            ctx.Z = _mv010 == (uint)(0);
            ctx.R0 = _mv010;
            uint _tp010 = Read32(ctx.R13);
            ctx.R4 = _tp010;
            ctx.R5 = Read32(ctx.R13 + (uint)4);
            ctx.R6 = Read32(ctx.R13 + (uint)8);
            uint _lr010 = Read32(ctx.R13 + (uint)12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
            ctx.R13 = ctx.R13 + (uint)16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr010, (_lr010 & 1u) != 0);
            // A popped address other than _return is treated as a jump: a labelled address in this
            // method is entered directly, an unlabelled one inside the body raises JumpError, and
            // any other address runs through IndirectJump, then TailJump with the current R14 and
            // _return.
            if ((_lr010 & ~1u) != _return)
            {
                uint _alt00 = (_lr010 & ~1u);
                if (_alt00 == 0x201b2b2) goto L_0201b2b2;
                if (_alt00 == 0x201b2ba) goto L_0201b2ba;
                if (_alt00 == 0x201b2d2) goto L_0201b2d2;
                if (_alt00 == 0x201b2d8) goto L_0201b2d8;
                if (_alt00 == 0x201b2f6) goto L_0201b2f6;
                if (_alt00 == 0x201b306) goto L_0201b306;
                // 0x201b29a + 0x8a = 0x201b324, so this test covers the method's body past its
                // entry point.
                if ((_lr010 & ~1u) - 0x201b29a < (uint)0x8a) throw Recomp.JumpError("FUN_0201B298", (uint)0x201b304, _lr010);
                uint _ret00 = ctx.R14;
                Recomp.IndirectJump(ctx, _lr010);
                Recomp.TailJump(ctx, _ret00, _return);
            }
            // Copies bit 0 of the return address into the CPSR T bit (bit 5); all other bits keep
            // their values.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_lr010 & 1u) << 5), 0xFF);
            return;

            L_0201b306:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b300, 4, true);
            // ReadWordCycles charges the literal-pool load that supplies the constant 18002.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201b320);
            ctx.R1 = (uint)18002;
            // FUN_0201B028 receives a pointer to the local start/end pair in r0 and 18002 in r1.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201b028, true);
            ctx.R14 = 0x201b30f;
            Recomp.PushActiveCall(0x201b30e);
            Funcs.FUN_0201B028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201b30e))
            {
                return;
            }
            L_0201b30e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b300, 5, true);
            // FUN_0201B008 gets the caller's r0, FUN_0201B028's result, and r4, which is 0, the
            // unmerged predecessor, or FUN_0201AFEC's result.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R6;
            uint _ov013 = ctx.R4;
            uint _ov113 = (uint)0;
            uint _ov213 = _ov013 + _ov113;
            ctx.N = (int)(_ov213) < 0;
            ctx.Z = _ov213 == (uint)(0);
            ctx.C = _ov213 < _ov013;
            ctx.V = (int)((_ov013 ^ _ov213) & (_ov113 ^ _ov213)) < 0;
            ctx.R2 = _ov213;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201b008, true);
            ctx.R14 = 0x201b319;
            Recomp.PushActiveCall(0x201b318);
            Funcs.FUN_0201B008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201b318))
            {
                return;
            }
            L_0201b318:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201b300, 3, true);
            // Success path: returns 1 in r0, with N and Z both clear.
            uint _mv011 = 1u;
            ctx.N = (int)(_mv011) < 0;
            ctx.Z = _mv011 == (uint)(0);
            ctx.R0 = _mv011;
            ctx.R13 = ctx.R13 + (uint)0x8;
            uint _tp014 = Read32(ctx.R13);
            ctx.R4 = _tp014;
            ctx.R5 = Read32(ctx.R13 + (uint)4);
            ctx.R6 = Read32(ctx.R13 + (uint)8);
            uint _lr011 = Read32(ctx.R13 + (uint)12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
            ctx.R13 = ctx.R13 + (uint)16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr011, (_lr011 & 1u) != 0);
            if ((_lr011 & ~1u) != _return)
            {
                uint _alt01 = (_lr011 & ~1u);
                if (_alt01 == 0x201b2b2) goto L_0201b2b2;
                if (_alt01 == 0x201b2ba) goto L_0201b2ba;
                if (_alt01 == 0x201b2d2) goto L_0201b2d2;
                if (_alt01 == 0x201b2d8) goto L_0201b2d8;
                if (_alt01 == 0x201b2f6) goto L_0201b2f6;
                if (_alt01 == 0x201b306) goto L_0201b306;
                if ((_lr011 & ~1u) - 0x201b29a < (uint)0x8a) throw Recomp.JumpError("FUN_0201B298", (uint)0x201b31c, _lr011);
                uint _ret01 = ctx.R14;
                Recomp.IndirectJump(ctx, _lr011);
                Recomp.TailJump(ctx, _ret01, _return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_lr011 & 1u) << 5), 0xFF);
            #endregion
        }

    }
}
