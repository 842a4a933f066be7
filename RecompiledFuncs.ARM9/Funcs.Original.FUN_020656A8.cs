/*
 * Searches a fixed, zero-terminated table of 16-bit keys against a chain of records and reports
 * success in R0 as 1 (a record matched and both checks passed) or 0 (no match after the rounds
 * below, or an early stop). It runs as emulated ARM9 Thumb code on the registers in ctx, with a
 * guest stack frame holding the caller's R0 and a 12-byte buffer. Each scan round walks every
 * table key through the whole chain, then calls two routines on the buffer and starts a new round.
 * There are at most four rounds. Cycle counts are added to Scheduler.Cycles per block and pending
 * events are serviced when NextEvent is reached. Every call site is also a resume point, so an
 * unwinding run can re-enter at the matching label.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Input is the caller's R0, which is saved at SP+4 and later passed on to FUN_02065178.
        /// R5, R4, R6 and R7 are used as scratch registers, and the prologue and epilogue save and
        /// restore them.
        /// </summary>
        public static void FUN_020656A8(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(33969832u);
            // Bit 0 is cleared so that the Thumb bit does not matter when the popped return
            // address is compared with it before returning.
            uint __retAddr = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label that matches the
            // stored address, skipping the prologue, because the frame already exists on the guest
            // stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33969848u)) goto L0_0206569c;
                if (Recomp.TakePendingResume(33969868u)) goto L0_020656bc;
                if (Recomp.TakePendingResume(33969884u)) goto L_020656d4;
                if (Recomp.TakePendingResume(33969888u)) goto L_020656d8;
                if (Recomp.TakePendingResume(33969898u)) goto L_020656ea;
                if (Recomp.TakePendingResume(33969914u)) goto L_02065706;
                if (Recomp.TakePendingResume(33969926u)) goto L_02065716;
                if (Recomp.TakePendingResume(33969934u)) goto L_0206571e;
                if (Recomp.TakePendingResume(33969940u)) goto L_02065724;
                if (Recomp.TakePendingResume(33969942u)) goto L_02065726;
                if (Recomp.TakePendingResume(33969956u)) goto L_0206573c;
                if (Recomp.TakePendingResume(33969958u)) goto L_0206573e;
                if (Recomp.TakePendingResume(33969964u)) goto L_02065744;
                if (Recomp.TakePendingResume(33969978u)) goto L_02065752;
                if (Recomp.TakePendingResume(33969994u)) goto L_02065762;
                if (Recomp.TakePendingResume(33970004u)) goto L_0206576c;
                if (Recomp.TakePendingResume(33970008u)) goto L_02065770;
                if (Recomp.TakePendingResume(33970010u)) goto L_02065772;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33969824u, 8, true);

            Recomp.NoteBlock(ctx, 33969832u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33969832u);
            uint v0 = ctx.R13;

            // Pushes R3–R7 and LR in ascending slots below SP. The epilogue reads the same offsets
            // back, so the order must stay in step with it.
            uint v1 = v0 - 24u;
            Memory.Write32(v1, ctx.R3);
            Memory.Write32(v1 + 4u, ctx.R4);
            Memory.Write32(v1 + 8u, ctx.R5);
            Memory.Write32(v1 + 12u, ctx.R6);
            Memory.Write32(v1 + 16u, ctx.R7);
            Memory.Write32(v1 + 20u, ctx.R14);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(v1, 6, true);
            
            ctx.R13 = v0 - 24u;

            
            // Reserves a 48-byte local frame. SP+0 holds a stack argument, SP+4 the saved R0, SP+8
            // a buffer pointer, SP+12..23 a scratch result, SP+24..35 its copy and SP+36.. another
            // area.
            ctx.R13 = ctx.R13 - 48u;


            Scheduler.Cycles += CPUTiming.ReadWordCycles(33970016u);
            // The constant object pointer in R5 is loaded from a literal. It serves both as the
            // receiver of the virtual call and as R1 for FUN_020C31B0.
            ctx.R5 = 35244460u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            {
            // Adding 0 only copies the value and sets flags. For any input C and V end up false,
            // while N and Z follow the value.
            uint v2 = ctx.R5;
            uint v3 = 0u;
            uint v4 = v2 + v3;
            ctx.N = (int)v4 < 0; ctx.Z = v4 == 0u; ctx.C = v4 < v2; ctx.V = (int)(((v2 ^ v4) & (v3 ^ v4))) < 0;
            ctx.R0 = v4;
            }

            // Loads the object's first word and then the entry at offset 28 of that table, and
            // calls whatever code lookup finds at that address.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28u);

            uint t0 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(t0, (t0 & 1u) != 0);
            // LR is 33969848 with bit 0 set, so the callee returns into Thumb code at the resume
            // label below.
            ctx.R14 = 33969849u;
            Recomp.LookupFunc(t0)(ctx);
            // If unwinding is in progress and resuming at this point is not accepted, the method
            // returns without running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33969848u)) return;
L0_0206569c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969824u, 4, true) + CPUTiming.FetchCycles(33969856u, 6, true);

            // The virtual call's result becomes the fourth argument. SP+36, stored at SP+0, is the
            // fifth argument on the stack.
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R13 + 36u;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33970020u);
            ctx.R2 = 35242104u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R4 = ctx.R13 + 12u;
            ctx.R2 = Loads.Word(ctx.R2 + 100u);
            ctx.R0 = ctx.R4;
            {
            uint v5 = ctx.R5;
            uint v6 = 0u;
            uint v7 = v5 + v6;
            ctx.N = (int)v7 < 0; ctx.Z = v7 == 0u; ctx.C = v7 < v5; ctx.V = (int)(((v5 ^ v7) & (v6 ^ v7))) < 0;
            ctx.R1 = v7;
            }

            // Calls with R0 = SP+12 and R1 = the object, with R2 loaded from offset 100 of the
            // second constant base.
            Scheduler.Cycles += CPUTiming.JumpCycles(34353584u, true);
            ctx.R14 = 33969869u;
            Recomp.PushActiveCall(33969868u);
            Funcs.FUN_020C31B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33969868u)) return;
L0_020656bc:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33969856u, 8, true);

            // Copies 12 bytes from SP+12 to SP+24 as two words and then one, and stores the
            // destination SP+24 at SP+8 for later calls.
            ctx.R2 = ctx.R13 + 24u;
            uint v8 = ctx.R4;
            uint v9 = v8;
            ctx.R0 = Memory.Read32(v9);
            ctx.R1 = Memory.Read32(v9 + 4u);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(v9, 2, false);
            ctx.R4 = v8 + 8u;

            Memory.Write32(ctx.R13 + 8u, ctx.R2);
            uint v10 = ctx.R2;
            uint v11 = v10;
            Memory.Write32(v11, ctx.R0);
            Memory.Write32(v11 + 4u, ctx.R1);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(v11, 2, true);
            ctx.R2 = v10 + 8u;

            ctx.R0 = Loads.Word(ctx.R4);
            // R6 counts the scan rounds, starting at zero.
            ctx.R6 = 0u;

            Memory.Write32(ctx.R2, ctx.R0);

            Scheduler.Cycles += CPUTiming.JumpCycles(33970004u, true);
// Enters the round check at the bottom of the loop before the first round runs.
goto L_0206576c;
L_020656d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969856u, 2, true);
            Recomp.NoteBlock(ctx, 33969884u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33969884u);Scheduler.Cycles += CPUTiming.ReadWordCycles(33970024u);

            // At the start of each round R4 goes back to the first entry of the halfword key
            // table.
            ctx.R4 = 34489632u;

            Scheduler.Cycles += CPUTiming.JumpCycles(33969964u, true);
goto L_02065744;
L_020656d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969888u, 5, true);
            Recomp.NoteBlock(ctx, 33969888u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33969888u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33970020u);
            ctx.R0 = 35242104u;

            // The chain head is the word at offset 12 of the record that offset 88 of the base
            // points to, plus 164.
            ctx.R0 = Loads.Word(ctx.R0 + 88u);
            ctx.R5 = Loads.Word(ctx.R0 + 12u);
            ctx.R5 = ctx.R5 + 164u;

            Scheduler.Cycles += CPUTiming.JumpCycles(33969942u, true);
goto L_02065726;
L_020656ea:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969888u, 3, true);
            Recomp.NoteBlock(ctx, 33969898u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33969898u);
            // Compares the 16-bit key at node+2 with the current table key in R7. A mismatch moves
            // on to the next node.
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);

            uint v12 = ctx.R0 - ctx.R7;

            ctx.Z = v12 == 0u;

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33969934u, true);
goto L_0206571e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33969888u, 5, true);

            // On a key match, calls FUN_02030D38 with R0 = node, R1 = the SP+24 buffer and R2 = a
            // literal constant. A zero result skips this node.
            ctx.R1 = Loads.Word(ctx.R13 + 8u);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33970028u);
            ctx.R2 = 34601372u;
            {
            uint v13 = ctx.R5;
            uint v14 = 0u;
            uint v15 = v13 + v14;
            ctx.N = (int)v15 < 0; ctx.Z = v15 == 0u; ctx.C = v15 < v13; ctx.V = (int)(((v13 ^ v15) & (v14 ^ v15))) < 0;
            ctx.R0 = v15;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33754424u, false);
            ctx.R14 = 33969915u;
            Recomp.PushActiveCall(33969914u);
            Funcs.FUN_02030D38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33969914u)) return;
L_02065706:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969888u, 2, true);

            uint v17 = ctx.R0;

            ctx.Z = v17 == 0u;

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33969934u, true);
goto L_0206571e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33969888u, 1, true) + CPUTiming.FetchCycles(33969920u, 3, true);

            // Then calls FUN_02065178 with the caller's original R0 and the node. A nonzero result
            // ends the whole search.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);

            {
            uint v18 = ctx.R5;
            uint v19 = 0u;
            uint t = v18 + v19;
            ctx.N = (int)t < 0; ctx.Z = t == 0u; ctx.C = t < v18; ctx.V = (int)(((v18 ^ t) & (v19 ^ t))) < 0;
            ctx.R1 = t;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33968504u, true);
            ctx.R14 = 33969927u;
            Recomp.PushActiveCall(33969926u);
            Funcs.FUN_02065178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33969926u)) return;
L_02065716:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969920u, 2, true);

            uint v20 = ctx.R0;

            uint v21 = v20 - 0u;

            ctx.Z = v21 == 0u;

            ctx.C = v20 >= 0u;
            ctx.V = (int)((v20 ^ 0u) & (v20 ^ v21)) < 0;

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33969934u, true);
goto L_0206571e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33969920u, 2, true);

            // Returns 1 through the common epilogue.
            uint v22 = 1u;
            ctx.N = (int)v22 < 0; ctx.Z = v22 == 0u;
            ctx.R0 = v22;

            Scheduler.Cycles += CPUTiming.JumpCycles(33970010u, true);
goto L_02065772;
L_0206571e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969920u, 3, true);

            uint v23 = ctx.R5;
            uint v24 = 0u;
            uint v25 = v23 + v24;
            ctx.N = (int)v25 < 0; ctx.Z = v25 == 0u; ctx.C = v25 < v23; ctx.V = (int)(((v23 ^ v25) & (v24 ^ v25))) < 0;
            ctx.R0 = v25;

            // FUN_020631F0 receives the current node in R0, and its R0 result becomes the next
            // node.
            Scheduler.Cycles += CPUTiming.JumpCycles(33960432u, true);
            ctx.R14 = 33969941u;
            Recomp.PushActiveCall(33969940u);
            Funcs.FUN_020631F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33969940u)) return;
L_02065724:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969920u, 1, true);

            ctx.R5 = ctx.R0;
L_02065726:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969920u, 5, true);

            // (x << 1) >> 29 keeps bits 30..28. For example, 0x70000000 gives 0xE0000000 and then
            // 7. A value of 7 marks the end of the chain.
            ctx.R0 = Loads.Word(ctx.R5 + 16u);

            ctx.R0 = ctx.R0 << 1;

            ctx.R0 = ctx.R0 >> 29;

            uint v27 = ctx.R0 - 7u;

            ctx.Z = v27 == 0u;

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33969956u, true);
goto L_0206573c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33969952u, 2, true);

            // Sets R0 to 1 to continue the chain walk and 0 at its end, and the test below
            // branches on that value.
            ctx.R0 = 1u;

            Scheduler.Cycles += CPUTiming.JumpCycles(33969958u, true);
goto L_0206573e;
L_0206573c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969952u, 1, true);

            ctx.R0 = 0u;
L_0206573e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969952u, 2, true);

            uint v28 = ctx.R0;

            ctx.Z = v28 == 0u;

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33969898u, true);
goto L_020656ea;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33969952u, 1, true);

            // Moves on to the next 16-bit table key.
            ctx.R4 = ctx.R4 + 2u;
L_02065744:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969952u, 3, true);

            // A zero key ends the table and with it this scan round.
            ctx.R7 = Loads.Halfword(ctx.R4);

            uint v29 = ctx.R7;

            uint v30 = v29 - 0u;

            ctx.N = (int)v30 < 0; ctx.Z = v30 == 0u;

            ctx.C = v29 >= 0u;
            ctx.V = (int)((v29 ^ 0u) & (v29 ^ v30)) < 0;

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33969888u, true);
goto L_020656d8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33969952u, 4, true);

            // After a round, calls FUN_0203BFD8 with R0 = the SP+24 buffer and R1 = SP+36.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);

            ctx.R1 = ctx.R13 + 36u;

            Scheduler.Cycles += CPUTiming.JumpCycles(33800152u, true);
            ctx.R14 = 33969979u;
            Recomp.PushActiveCall(33969978u);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33969978u)) return;
L_02065752:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969952u, 3, true) + CPUTiming.FetchCycles(33969984u, 5, true);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33970020u);
            // Then calls FUN_02031160 with R0 = the word at offset 12 of the record at base+88, R1
            // = the buffer and R2 = 2 << 10 = 2048.
            ctx.R0 = 35242104u;
            ctx.R2 = 2u;

            ctx.R0 = Loads.Word(ctx.R0 + 88u);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);

            ctx.R0 = Loads.Word(ctx.R0 + 12u);

            uint v31 = ctx.R2 << 10;
            ctx.N = (int)v31 < 0; ctx.Z = v31 == 0u;
            // C takes the last bit shifted out, which is bit 22 of the old R2. For 2 that bit is
            // 0.
            ctx.C = (ctx.R2 & 4194304u) != 0u;
            ctx.R2 = v31;

            Scheduler.Cycles += CPUTiming.JumpCycles(33755488u, false);
            ctx.R14 = 33969995u;
            Recomp.PushActiveCall(33969994u);
            Funcs.FUN_02031160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33969994u)) return;
L_02065762:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969984u, 4, true);
            ctx.R1 = 2u;

            // 2 << 30 is 0x80000000. If FUN_02031160 returns exactly that value, the search stops
            // with result 0.
            ctx.R1 = ctx.R1 << 30;

            uint v32 = ctx.R0;

            uint v33 = ctx.R1;

            uint v34 = v32 - v33;

            ctx.Z = v34 == 0u;

            ctx.C = v32 >= v33;
            ctx.V = (int)((v32 ^ v33) & (v32 ^ v34)) < 0;

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33970008u, true);
goto L_02065770;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33969984u, 1, true);

            // In every other case the round counter goes up by one.
            ctx.R6 = ctx.R6 + 1u;
L_0206576c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969984u, 2, true);

            // Signed R6 < 4 (N != V) starts another round, so rounds 0, 1, 2 and 3 run, four in
            // all.
            uint v36 = ctx.R6;
            uint v37 = 4u;
            uint v38 = v36 - v37;
            ctx.N = (int)v38 < 0; ctx.C = v36 >= v37;
            ctx.V = (int)((v36 ^ v37) & (v36 ^ v38)) < 0;

            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33969884u, true);
goto L_020656d4;
            }
L_02065770:
            Scheduler.Cycles += CPUTiming.FetchCycles(33969984u, 1, true);

            // Result 0 with the flags set as a move of 0 sets them.
            uint v39 = 0u;

            ctx.N = (int)v39 < 0; ctx.Z = v39 == 0u;
            ctx.R0 = v39;
L_02065772:
            uint v42;
            while (true)
            {
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33969984u, 2, true);

            // Releases the 48-byte frame and pops R3–R7 and the saved LR, which becomes the branch
            // target v42.
            ctx.R13 = ctx.R13 + 48u;
            uint v40 = ctx.R13;
            uint v41 = v40;
            ctx.R3 = Memory.Read32(v41);
            ctx.R4 = Memory.Read32(v41 + 4u);
            ctx.R5 = Memory.Read32(v41 + 8u);
            ctx.R6 = Memory.Read32(v41 + 12u);
            ctx.R7 = Memory.Read32(v41 + 16u);
            v42 = Memory.Read32(v41 + 20u);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(v41, 6, false);
            ctx.R13 = v40 + 24u;

            Scheduler.Cycles += CPUTiming.JumpCycles(v42, (v42 & 1u) != 0);
// A target equal to the entry return address is a normal return.
if ((v42 & ~1u) == __retAddr) goto __return;
uint ta = v42 & ~1u;
// Any other target is looked up among the labels in this method by a two-level split on the
// address before the switch, and goes there if found.
if (ta <= 33969942u)
{
if (ta <= 33969888u)
{
switch (ta)
{
case 33969848u: goto L0_0206569c;
case 33969884u: goto L_020656d4;
case 33969888u: goto L_020656d8;
}
}
else
{
switch (ta)
{
case 33969898u: goto L_020656ea;
case 33969934u: goto L_0206571e;
case 33969942u: goto L_02065726;
}
}
}
else
{
if (ta <= 33969964u)
{
switch (ta)
{
case 33969956u: goto L_0206573c;
case 33969958u: goto L_0206573e;
case 33969964u: goto L_02065744;
}
}
else
{
switch (ta)
{
case 33970004u: goto L_0206576c;
case 33970008u: goto L_02065770;
case 33970010u: goto L_02065772;
}
}
}
// Addresses in 33969834..33970031 that are not labels raise a jump error instead of leaving the
// method.
if ((v42 & ~1u) - 33969834u < 198u) throw Recomp.JumpError("FUN_020656A8", 33970012u, v42);
            uint savedLr = ctx.R14;
            // Targets outside the method are dispatched indirectly and then finished as a tail
            // jump back toward the return address.
            Recomp.IndirectJump(ctx, v42); Recomp.TailJump(ctx, savedLr, __retAddr);
            break;
            }
// Copies bit 0 of the return target into CPSR bit 5, the Thumb state bit, as a BX-style return
// does.
__return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v42 & 1u) << 5), 0xFF);
        }
    }
}
