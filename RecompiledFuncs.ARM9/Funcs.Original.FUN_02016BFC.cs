/*
 * Runs one guest routine on the recompiled CPU context. It saves the four argument registers to
 * the guest stack, reads the high word of the 64-bit argument passed in R0/R1, and branches on
 * that word with bit 31 cleared. Small values go straight to FUN_02015858, and values at or above
 * 0x7FF00000 go to FUN_02017504 with the argument passed twice. The rest go through FUN_02015440,
 * and the low two bits of its R0 result pick one of four call sequences over a 16-byte stack
 * buffer it fills. Every path ends in the same epilogue, which pops the saved return address into
 * R3 and emulates BX; cycles are charged to Scheduler throughout, and each call site has a label
 * so an unwound call can be re-entered mid-function.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#nullable enable

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes every input from ctx registers and guest memory and leaves its result in ctx
        /// registers. R14 on entry is the return address that each epilogue compares against.
        /// </summary>
        public static void FUN_02016BFC(RecompContext ctx)
        {
            // Records the entry address before the resume check, so it happens on both fresh and
            // resumed entries.
            Recomp.NoteEntry(0x02016BFCu);
            // Caller's return address with bit 0, the Thumb bit, cleared. Each epilogue compares
            // the popped target against it to tell a plain return from any other jump.
            uint uVar1 = ctx.R14 & 0xfffffffeu;
            // Resumed entry: fifteen candidate addresses are tried in order. They cover every
            // label, both the points right after each call and the branch targets. The first one
            // TakePendingResume accepts is jumped to, skipping the entry timing and the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02016C1Cu))
                {
                    goto Label_02016C1C;
                }
                if (Recomp.TakePendingResume(0x02016C26u))
                {
                    goto Label_02016C26;
                }
                if (Recomp.TakePendingResume(0x02016C38u))
                {
                    goto Label_02016C38;
                }
                if (Recomp.TakePendingResume(0x02016C42u))
                {
                    goto Label_02016C42;
                }
                if (Recomp.TakePendingResume(0x02016C4Cu))
                {
                    goto Label_02016C4C;
                }
                if (Recomp.TakePendingResume(0x02016C5Cu))
                {
                    goto Label_02016C5C;
                }
                if (Recomp.TakePendingResume(0x02016C68u))
                {
                    goto Label_02016C68;
                }
                if (Recomp.TakePendingResume(0x02016C72u))
                {
                    goto Label_02016C72;
                }
                if (Recomp.TakePendingResume(0x02016C82u))
                {
                    goto Label_02016C82;
                }
                if (Recomp.TakePendingResume(0x02016C8Eu))
                {
                    goto Label_02016C8E;
                }
                if (Recomp.TakePendingResume(0x02016C98u))
                {
                    goto Label_02016C98;
                }
                if (Recomp.TakePendingResume(0x02016CA4u))
                {
                    goto Label_02016CA4;
                }
                if (Recomp.TakePendingResume(0x02016CB0u))
                {
                    goto Label_02016CB0;
                }
                if (Recomp.TakePendingResume(0x02016CBAu))
                {
                    goto Label_02016CBA;
                }
                if (Recomp.TakePendingResume(0x02016CCAu))
                {
                    goto Label_02016CCA;
                }
            }
            // Charges fetch time for the entry block. Scheduler events are then serviced once if
            // the cycle count has reached the next event; no later block in this method checks
            // again.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016BE0,2,true) + CPUTiming.FetchCycles(0x02016C00,8,true);
            Recomp.NoteBlock(ctx,0x02016BFCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,0x02016BFCu);
            }
            // Prologue part one: stores R0..R3 as a 16-byte block just below SP, which puts the
            // 64-bit argument from R0/R1 in guest memory. The SequentialSaving amount for the
            // four-word store is subtracted from the count.
            uint uVar2 = ctx.R13;
            uint uVar3 = uVar2 - 0x10;
            Memory.Write32(uVar3,ctx.R0);
            Memory.Write32(uVar3 + 4,ctx.R1);
            Memory.Write32(uVar3 + 8,ctx.R2);
            Memory.Write32(uVar3 + 0xc,ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3,4,true);
            // Prologue part two: pushes R3, R4 and R14 below that block. With entry SP = S, R0..R3
            // sit at S-0x10..S-4 and the saved R3/R4/R14 at S-0x1C..S-0x14.
            uint uVar4 = uVar2 - 0x10;
            ctx.R13 = uVar4;
            uVar3 = uVar4 - 0xc;
            Memory.Write32(uVar3,ctx.R3);
            Memory.Write32(uVar3 + 4,ctx.R4);
            Memory.Write32(uVar3 + 8,ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3,3,true);
            uVar2 = uVar4 - 0xc;
            ctx.R13 = uVar2;
            // Reserves 0x14 more bytes, so SP = S-0x30. From here SP+0x20 and SP+0x24 hold the
            // saved R0 and R1, and SP+0 is an outgoing stack-argument slot. SP+4..SP+0x13 is the
            // 16-byte buffer that FUN_02015440 is given.
            ctx.R13 = ctx.R13 - 0x14;
            // Reloads the high word of the argument, which is the saved R1. Each constant loaded
            // below is charged as a word read at an address just past the code, at 0x02016CD4 and
            // onward.
            ctx.R1 = Loads.Word(ctx.R13 + 0x24);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016CD4);
            ctx.R0 = 0x7fffffff;
            // R4 stays zero in this method and is later copied into R2/R3 or R0/R1 as a 64-bit
            // zero argument.
            ctx.R4 = 0;
            // Clearing bit 31 makes the word non-negative, so the signed tests below order it as
            // an unsigned compare would. For example, 0xBFF00000 becomes 0x3FF00000.
            ctx.R1 = ctx.R1 & ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016CD8);
            ctx.R0 = 0x3fe921fb;
            uint uVar5 = ctx.R1;
            uint uVar6 = ctx.R0;
            // Emulates CMP R1, R0 by setting N, Z and V from R1 minus 0x3FE921FB.
            uint uVar7 = uVar5 - uVar6;
            ctx.N = ((int)uVar7 < 0);
            ctx.Z = uVar7 == 0;
            ctx.V = ((int)((uVar5 ^ uVar6) & (uVar5 ^ uVar7)) < 0);
            // Greater-than means Z is clear and N equals V; masked high words above 0x3FE921FB go
            // on to the second test. For example, 0x3FE00000 minus 0x3FE921FB is negative with no
            // overflow, so N=1, V=0 and control falls through.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016C26u,true);
                goto Label_02016C26;
            }
            // Small-magnitude path: calls FUN_02015858 with the original argument in R0/R1 and
            // zero in R2/R3, then returns its result.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C00,6,true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = Loads.Word(ctx.R13 + 0x24);
            // R3 = R4 + 0 is an ADDS-style move, so it also rewrites all four flags. With R4 zero,
            // Z ends set and N, C and V clear.
            ctx.R2 = ctx.R4;
            uint uVar8 = ctx.R4;
            uint uVar9 = 0;
            uint uVar10 = uVar8 + uVar9;
            ctx.N = ((int)uVar10 < 0);
            ctx.Z = uVar10 == 0;
            ctx.C = uVar10 < uVar8;
            ctx.V = (((uVar8 ^ uVar10) & (uVar9 ^ uVar10) & 0x80000000U) != 0);
            ctx.R3 = uVar10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02015858,true);
            // The return address has bit 0 set to mark Thumb. PushActiveCall records the address
            // after the call, so that if the callee unwinds, execution can later re-enter at the
            // matching label.
            ctx.R14 = 0x02016C1Du;
            Recomp.PushActiveCall(0x02016C1Cu);
            Funcs.FUN_02015858(ctx);
            Recomp.PopActiveCall();
            // If the callee unwound, returns at once unless TryResumeAt accepts this point.
            // Otherwise it falls into the epilogue as after a normal return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016C1Cu)){
                return;
            }
        Label_02016C1C:
            Scheduler.Cycles += 0x2 + CPUTiming.FetchCycles(0x02016C00,2,true) + CPUTiming.FetchCycles(0x02016C20,3,true);
            // Epilogue: frees the 0x14-byte area, pops R3 and R4, pops the saved R14 into R3 and
            // frees the 16-byte argument block, which brings SP back to its entry value S.
            ctx.R13 = ctx.R13 + 0x14;
            uint uVar11 = ctx.R13;
            uint uVar12 = uVar11;
            ctx.R3 = Memory.Read32(uVar12);
            ctx.R4 = Memory.Read32(uVar12 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar12,2,false);
            uint uVar13 = uVar11 + 8;
            uint uVar14 = uVar13;
            // Second load into R3: it replaces the saved R3 just popped with the saved return
            // address from the frame.
            ctx.R3 = Memory.Read32(uVar14);
            ctx.R13 = uVar13 + 4;
            ctx.R13 = ctx.R13 + 0x10;
            uint uVar15 = ctx.R3;
            // Emulates BX R3. Bit 0 of the target decides whether the jump is timed as Thumb or
            // ARM.
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar15,((uVar15 & 1) != 0));
            // The usual case is a target equal to the entry return address, which is a plain
            // return. Any other target is an indirect jump that must be resolved here.
            if ((uVar15 & 0xfffffffe) != uVar1)
            {
                // Targets that are branch labels in this method continue inside it directly.
                switch ((uVar15 & 0xfffffffe))
                {
                    case 0x02016c26:
                        goto Label_02016C26;
                    case 0x02016c42:
                        goto Label_02016C42;
                    case 0x02016c5c:
                        goto Label_02016C5C;
                    case 0x02016c72:
                        goto Label_02016C72;
                    case 0x02016c98:
                        goto Label_02016C98;
                    case 0x02016cba:
                        goto Label_02016CBA;
                }
                // Unsigned range check: target minus 0x02016BFE below 0xE2 covers 0x02016BFE
                // through 0x02016CDF. A target in that range that is not a listed label cannot be
                // entered, so JumpError is raised with the BX address.
                if ((uVar15 & 0xfffffffe) - 0x02016bfeu < 0xe2u)
                {
                    throw Recomp.JumpError("FUN_02016BFC",0x02016C24,uVar15);
                }
                // A target outside this method is run through IndirectJump. TailJump is then given
                // the R14 read before that jump and the entry return address.
                uint uVar30 = ctx.R14;
                Recomp.IndirectJump(ctx,uVar15);
                Recomp.TailJump(ctx,uVar30,uVar1);
            }
            // Plain return: sets CPSR bit 5, the T bit, from bit 0 of the target and clears it for
            // an even target, as BX does.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (uint)((uVar15 & 1) << 5), 0xff);
            return;
        Label_02016C26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C20,3,true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016CDC);
            // Second test, reached only when the masked high word exceeds 0x3FE921FB. A signed
            // less-than against 0x7FF00000 sends the value to the FUN_02015440 path, and values at
            // or above it fall through.
            ctx.R0 = 0x7ff00000;
            uint uVar16 = ctx.R1;
            uint uVar17 = ctx.R0;
            uint uVar18 = uVar16 - uVar17;
            ctx.N = ((int)uVar18 < 0);
            ctx.Z = uVar18 == 0;
            ctx.C = uVar16 >= uVar17;
            ctx.V = (((uVar16 ^ uVar17) & (uVar16 ^ uVar18) & 0x80000000U) != 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016C42,true);
                goto Label_02016C42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C20,6,true);
            // Large path: passes the argument twice, in R0/R1 and again in R2/R3, to FUN_02017504
            // and returns whatever it leaves in the registers.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = Loads.Word(ctx.R13 + 0x24);
            ctx.R2 = ctx.R0;
            uint uVar19 = ctx.R1;
            uint uVar20 = 0;
            uint uVar21 = uVar19 + uVar20;
            ctx.N = ((int)uVar21 < 0);
            ctx.Z = uVar21 == 0;
            ctx.C = uVar21 < uVar19;
            ctx.V = (((uVar19 ^ uVar21) & (uVar20 ^ uVar21) & 0x80000000U) != 0);
            ctx.R3 = uVar21;
            // This call is timed as a jump to ARM code because it passes false, while the return
            // address below still has bit 0 set.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017504,false);
            ctx.R14 = 0x02016C39u;
            Recomp.PushActiveCall(0x02016C38u);
            Funcs.FUN_02017504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016C38u)){
                return;
            }
        Label_02016C38:
            Scheduler.Cycles += 0x2 + CPUTiming.FetchCycles(0x02016C20,4,true) + CPUTiming.FetchCycles(0x02016C40,1,true);
            // Same epilogue as after the first call; each copy differs only in the BX address it
            // reports to JumpError.
            ctx.R13 = ctx.R13 + 0x14;
            uint uVar22 = ctx.R13;
            uint uVar23 = uVar22;
            ctx.R3 = Memory.Read32(uVar23);
            ctx.R4 = Memory.Read32(uVar23 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar23,2,false);
            uint uVar24 = uVar22 + 8;
            uint uVar25 = uVar24;
            ctx.R3 = Memory.Read32(uVar25);
            ctx.R13 = uVar24 + 4;
            ctx.R13 = ctx.R13 + 0x10;
            uint uVar26 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar26,((uVar26 & 1) != 0));
            if ((uVar26 & 0xfffffffe) != uVar1)
            {
                switch ((uVar26 & 0xfffffffe))
                {
                    case 0x02016c26:
                        goto Label_02016C26;
                    case 0x02016c42:
                        goto Label_02016C42;
                    case 0x02016c5c:
                        goto Label_02016C5C;
                    case 0x02016c72:
                        goto Label_02016C72;
                    case 0x02016c98:
                        goto Label_02016C98;
                    case 0x02016cba:
                        goto Label_02016CBA;
                }
                if ((uVar26 & 0xfffffffe) - 0x02016bfeu < 0xe2u)
                {
                    throw Recomp.JumpError("FUN_02016BFC",0x02016C40,uVar26);
                }
                uint uVar30 = ctx.R14;
                Recomp.IndirectJump(ctx,uVar26);
                Recomp.TailJump(ctx,uVar30,uVar1);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (uint)((uVar26 & 1) << 5), 0xff);
            return;
        Label_02016C42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C40,5,true);
            // Middle path: passes the argument plus R2 = SP+4, the 16-byte buffer, to
            // FUN_02015440. On return the low two bits of R0 choose one of four sequences, each of
            // which reads the buffer words back.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = Loads.Word(ctx.R13 + 0x24);
            ctx.R2 = ctx.R13 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02015440,true);
            ctx.R14 = 0x02016C4Du;
            Recomp.PushActiveCall(0x02016C4Cu);
            Funcs.FUN_02015440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016C4Cu)){
                return;
            }
        Label_02016C4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C40,3,true);
            // Keeps R0 & 3 with flags, as ANDS does; for example, 6 gives 2. Zero goes to case 0
            // and compares with 1 and 2 pick those cases. The value 3 is the only one left and
            // takes the last branch.
            ctx.R1 = 3;
            uint uVar27 = ctx.R0 & ctx.R1;
            ctx.N = ((int)uVar27 < 0);
            ctx.Z = uVar27 == 0;
            ctx.R0 = uVar27;
            uint uVar32;
            uint uVar33;
            uint uVar34;
            uint uVar35;
            uint uVar36;
            uint uVar37;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016C5C,true);
                goto Label_02016C5C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C40,2,true);
            uVar32 = ctx.R0;
            uVar33 = 1;
            uVar34 = uVar32 - uVar33;
            ctx.Z = uVar34 == 0;
            ctx.C = uVar32 >= uVar33;
            ctx.V = (((uVar32 ^ uVar33) & (uVar32 ^ uVar34) & 0x80000000U) != 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016C72,true);
                goto Label_02016C72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C40,2,true);
            uVar35 = ctx.R0;
            uVar36 = 2;
            uVar37 = uVar35 - uVar36;
            ctx.N = ((int)uVar37 < 0);
            ctx.Z = uVar37 == 0;
            ctx.C = uVar35 >= uVar36;
            ctx.V = (((uVar35 ^ uVar36) & (uVar35 ^ uVar37) & 0x80000000U) != 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016C98,true);
                goto Label_02016C98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C40,1,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016CBA,true);
            goto Label_02016CBA;
        Label_02016C5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C40,2,true) + CPUTiming.FetchCycles(0x02016C60,4,true);
            // Case 0: calls FUN_02015858 on the four buffer words at SP+4..SP+0x10 and returns its
            // result as is.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = Loads.Word(ctx.R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02015858,true);
            ctx.R14 = 0x02016C69u;
            Recomp.PushActiveCall(0x02016C68u);
            Funcs.FUN_02015858(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016C68u)){
                return;
            }
        Label_02016C68:
            Scheduler.Cycles += 0x2 + CPUTiming.FetchCycles(0x02016C60,5,true);
            ctx.R13 = ctx.R13 + 0x14;
            uint uVar38 = ctx.R13;
            uint uVar39 = uVar38;
            ctx.R3 = Memory.Read32(uVar39);
            ctx.R4 = Memory.Read32(uVar39 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar39,2,false);
            uint uVar40 = uVar38 + 8;
            uint uVar41 = uVar40;
            ctx.R3 = Memory.Read32(uVar41);
            ctx.R13 = uVar40 + 4;
            ctx.R13 = ctx.R13 + 0x10;
            uint uVar42 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar42,((uVar42 & 1) != 0));
            if ((uVar42 & 0xfffffffe) != uVar1)
            {
                switch ((uVar42 & 0xfffffffe))
                {
                    case 0x02016c26:
                        goto Label_02016C26;
                    case 0x02016c42:
                        goto Label_02016C42;
                    case 0x02016c5c:
                        goto Label_02016C5C;
                    case 0x02016c72:
                        goto Label_02016C72;
                    case 0x02016c98:
                        goto Label_02016C98;
                    case 0x02016cba:
                        goto Label_02016CBA;
                }
                if ((uVar42 & 0xfffffffe) - 0x02016bfeu < 0xe2u)
                {
                    throw Recomp.JumpError("FUN_02016BFC",0x02016C70,uVar42);
                }
                uint uVar30 = ctx.R14;
                Recomp.IndirectJump(ctx,uVar42);
                Recomp.TailJump(ctx,uVar30,uVar1);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (uint)((uVar42 & 1) << 5), 0xff);
            return;
        Label_02016C72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C60,7,true) + CPUTiming.FetchCycles(0x02016C80,1,true);
            uint uVar43 = 1;
            ctx.N = ((int)uVar43 < 0);
            ctx.Z = uVar43 == 0;
            ctx.R0 = uVar43;
            // Case 1: writes 1 to SP+0, the first stack-passed argument, then calls FUN_0201621C
            // on the four buffer words.
            Memory.Write32(ctx.R13,ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = Loads.Word(ctx.R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201621C,true);
            ctx.R14 = 0x02016C83u;
            Recomp.PushActiveCall(0x02016C82u);
            Funcs.FUN_0201621C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016C82u)){
                return;
            }
        Label_02016C82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C80,6,true);
            // Moves FUN_0201621C's 64-bit result into R2/R3 and puts R4 into R0 and R1.
            // FUN_02017504 then gets R4's value as the first operand and that result as the
            // second.
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R0 = ctx.R4;
            uint uVar44 = ctx.R4;
            uint uVar45 = 0;
            uint uVar46 = uVar44 + uVar45;
            ctx.N = ((int)uVar46 < 0);
            ctx.Z = uVar46 == 0;
            ctx.C = uVar46 < uVar44;
            ctx.V = (((uVar44 ^ uVar46) & (uVar45 ^ uVar46) & 0x80000000U) != 0);
            ctx.R1 = uVar46;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017504,false);
            ctx.R14 = 0x02016C8Fu;
            Recomp.PushActiveCall(0x02016C8Eu);
            Funcs.FUN_02017504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016C8Eu)){
                return;
            }
        Label_02016C8E:
            Scheduler.Cycles += 0x2 + CPUTiming.FetchCycles(0x02016C80,5,true);
            ctx.R13 = ctx.R13 + 0x14;
            uint uVar47 = ctx.R13;
            uint uVar48 = uVar47;
            ctx.R3 = Memory.Read32(uVar48);
            ctx.R4 = Memory.Read32(uVar48 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar48,2,false);
            uint uVar49 = uVar47 + 8;
            uint uVar50 = uVar49;
            ctx.R3 = Memory.Read32(uVar50);
            ctx.R13 = uVar49 + 4;
            ctx.R13 = ctx.R13 + 0x10;
            uint uVar51 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar51,((uVar51 & 1) != 0));
            if ((uVar51 & 0xfffffffe) != uVar1)
            {
                switch ((uVar51 & 0xfffffffe))
                {
                    case 0x02016c26:
                        goto Label_02016C26;
                    case 0x02016c42:
                        goto Label_02016C42;
                    case 0x02016c5c:
                        goto Label_02016C5C;
                    case 0x02016c72:
                        goto Label_02016C72;
                    case 0x02016c98:
                        goto Label_02016C98;
                    case 0x02016cba:
                        goto Label_02016CBA;
                }
                if ((uVar51 & 0xfffffffe) - 0x02016bfeu < 0xe2u)
                {
                    throw Recomp.JumpError("FUN_02016BFC",0x02016C96,uVar51);
                }
                uint uVar30 = ctx.R14;
                Recomp.IndirectJump(ctx,uVar51);
                Recomp.TailJump(ctx,uVar30,uVar1);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (uint)((uVar51 & 1) << 5), 0xff);
            return;
        Label_02016C98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016C80,4,true) + CPUTiming.FetchCycles(0x02016CA0,2,true);
            // Case 2: follows the pattern of case 1 but calls FUN_02015858 first, with no stack
            // argument written. Its result then goes to FUN_02017504 after R4/R4 as in case 1.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = Loads.Word(ctx.R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02015858,true);
            ctx.R14 = 0x02016CA5u;
            Recomp.PushActiveCall(0x02016CA4u);
            Funcs.FUN_02015858(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016CA4u)){
                return;
            }
        Label_02016CA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016CA0,6,true);
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R0 = ctx.R4;
            uint uVar52 = ctx.R4;
            uint uVar53 = 0;
            uint uVar54 = uVar52 + uVar53;
            ctx.N = ((int)uVar54 < 0);
            ctx.Z = uVar54 == 0;
            ctx.C = uVar54 < uVar52;
            ctx.V = (((uVar52 ^ uVar54) & (uVar53 ^ uVar54) & 0x80000000U) != 0);
            ctx.R1 = uVar54;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017504,false);
            ctx.R14 = 0x02016CB1u;
            Recomp.PushActiveCall(0x02016CB0u);
            Funcs.FUN_02017504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016CB0u)){
                return;
            }
        Label_02016CB0:
            Scheduler.Cycles += 0x2 + CPUTiming.FetchCycles(0x02016CA0,5,true);
            ctx.R13 = ctx.R13 + 0x14;
            uint uVar55 = ctx.R13;
            uint uVar56 = uVar55;
            ctx.R3 = Memory.Read32(uVar56);
            ctx.R4 = Memory.Read32(uVar56 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar56,2,false);
            uint uVar57 = uVar55 + 8;
            uint uVar58 = uVar57;
            ctx.R3 = Memory.Read32(uVar58);
            ctx.R13 = uVar57 + 4;
            ctx.R13 = ctx.R13 + 0x10;
            uint uVar59 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar59,((uVar59 & 1) != 0));
            if ((uVar59 & 0xfffffffe) != uVar1)
            {
                switch ((uVar59 & 0xfffffffe))
                {
                    case 0x02016c26:
                        goto Label_02016C26;
                    case 0x02016c42:
                        goto Label_02016C42;
                    case 0x02016c5c:
                        goto Label_02016C5C;
                    case 0x02016c72:
                        goto Label_02016C72;
                    case 0x02016c98:
                        goto Label_02016C98;
                    case 0x02016cba:
                        goto Label_02016CBA;
                }
                if ((uVar59 & 0xfffffffe) - 0x02016bfeu < 0xe2u)
                {
                    throw Recomp.JumpError("FUN_02016BFC",0x02016CB8,uVar59);
                }
                uint uVar30 = ctx.R14;
                Recomp.IndirectJump(ctx,uVar59);
                Recomp.TailJump(ctx,uVar30,uVar1);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (uint)((uVar59 & 1) << 5), 0xff);
            return;
        Label_02016CBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016CA0,3,true) + CPUTiming.FetchCycles(0x02016CC0,5,true);
            // Case 3: stores 1 in the stack-argument slot and returns FUN_0201621C's result
            // directly, with no FUN_02017504 step.
            uint uVar60 = 1;
            ctx.N = ((int)uVar60 < 0);
            ctx.Z = uVar60 == 0;
            ctx.R0 = uVar60;
            Memory.Write32(ctx.R13,ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = Loads.Word(ctx.R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201621C,true);
            ctx.R14 = 0x02016CCBu;
            Recomp.PushActiveCall(0x02016CCAu);
            Funcs.FUN_0201621C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016CCAu)){
                return;
            }
        Label_02016CCA:
            Scheduler.Cycles += 0x2 + CPUTiming.FetchCycles(0x02016CC0,5,true);
            // Final epilogue, the same as the others apart from the address that JumpError
            // reports.
            ctx.R13 = ctx.R13 + 0x14;
            uint uVar61 = ctx.R13;
            uint uVar62 = uVar61;
            ctx.R3 = Memory.Read32(uVar62);
            ctx.R4 = Memory.Read32(uVar62 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar62,2,false);
            uint uVar63 = uVar61 + 8;
            uint uVar64 = uVar63;
            ctx.R3 = Memory.Read32(uVar64);
            ctx.R13 = uVar63 + 4;
            ctx.R13 = ctx.R13 + 0x10;
            uint uVar65 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar65,((uVar65 & 1) != 0));
            if ((uVar65 & 0xfffffffe) != uVar1)
            {
                switch ((uVar65 & 0xfffffffe))
                {
                    case 0x02016c26:
                        goto Label_02016C26;
                    case 0x02016c42:
                        goto Label_02016C42;
                    case 0x02016c5c:
                        goto Label_02016C5C;
                    case 0x02016c72:
                        goto Label_02016C72;
                    case 0x02016c98:
                        goto Label_02016C98;
                    case 0x02016cba:
                        goto Label_02016CBA;
                }
                if ((uVar65 & 0xfffffffe) - 0x02016bfeu < 0xe2u)
                {
                    throw Recomp.JumpError("FUN_02016BFC",0x02016CD2,uVar65);
                }
                uint uVar30 = ctx.R14;
                Recomp.IndirectJump(ctx,uVar65);
                Recomp.TailJump(ctx,uVar30,uVar1);
            }
            // Reaching the end of the method is the plain return for case 3.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (uint)((uVar65 & 1) << 5), 0xff);
        }
    }
}
