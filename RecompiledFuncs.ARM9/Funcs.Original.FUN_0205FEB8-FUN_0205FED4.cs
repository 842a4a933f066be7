/*
 * Emulates two ARM routines that set up fields of a structure whose address arrives in R0. They
 * work on ctx registers and emulated Memory, and charge CPU cycles to Scheduler as they go.
 * FUN_0205FED4 saves registers and calls FUN_0205FEB8, which writes a header word and the halfword
 * at +134. FUN_0205FED4 then replaces the header and fills offsets +132 through +147 from two
 * lookup tables, a global word and its other arguments, and passes the structure on to
 * FUN_0205FF88. Both routines return the structure address in R0. Each outgoing call is bracketed
 * by PushActiveCall and PopActiveCall and followed by an unwinding check. On exit, the popped link
 * address decides between a plain return, a jump to a label in the routine, a jump error or an
 * indirect tail jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Writes a constant word at [R0] and the low 16 bits of R1 at R0+134, calls FUN_0202B96C,
        /// and returns R0 unchanged.
        /// </summary>
        public static void FUN_0205FEB8(RecompContext ctx)
        {
            Recomp.NoteEntry(33947320u);
            // Bit 0, the Thumb flag, is cleared so the exit test compares only the address part of
            // the link value.
            uint entry_LR = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume keyed to 33947330 skips the prologue and the call and continues
            // after them. That key is the R14 set for the call with its Thumb bit cleared. The
            // prologue does not run again here, so the code relies on ctx.R13 and the stack
            // already holding the frame.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33947330u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33947296u, 4, true) + CPUTiming.FetchCycles(33947328u, 1, true); //PUSHMD1
                Recomp.NoteBlock(ctx, 33947320u);
                // Pending scheduler events are handled once the cycle count reaches NextEvent,
                // before any guest register or memory changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33947320u);
                }
                // The four words go upward from R13-16, lowest register at the lowest address,
                // which matches the order of the pops at the end. SP is updated only after the
                // stores.
                uint r13_PUSH4 = ctx.R13;
                uint r13_offsetPUSH4 = r13_PUSH4 - 16;
                Memory.Write32(r13_offsetPUSH4, ctx.R3); //PUSH {r3}
                Memory.Write32(r13_offsetPUSH4 + 4, ctx.R4); //PUSH {r4}
                Memory.Write32(r13_offsetPUSH4 + 8, ctx.R5); //PUSH {r5}
                Memory.Write32(r13_offsetPUSH4 + 12, ctx.R14); //PUSH {LR}
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_offsetPUSH4, 4, true); //PUSHMD2
                ctx.R13 = r13_PUSH4 - 16;
                ctx.R5 = ctx.R0; //MOV r5,r0
                // Adding zero copies R1 into R4 and sets N and Z from its value. R4 carries the
                // halfword across the call.
                var op1_SUB1 = ctx.R1;
                var result_SUB1 = op1_SUB1 + 0u;
                ctx.N = (int)result_SUB1 < 0; ctx.Z = result_SUB1 == 0; ctx.C = result_SUB1 < op1_SUB1; ctx.V = ((int)((op1_SUB1 ^ result_SUB1) & (0u ^ result_SUB1)) < 0); //SUBS
                ctx.R4 = result_SUB1; //MOV r4,r1
                Scheduler.Cycles += CPUTiming.JumpCycles(33732972u, true); //BL
                // R14 gets the return address with bit 0 set for Thumb, and PushActiveCall records
                // the call site for unwinding.
                ctx.R14 = 33947331u; Recomp.PushActiveCall(33947330u); Funcs.FUN_0202B96C(ctx); Recomp.PopActiveCall(); //BL
                // While unwinding, the routine returns at once unless TryResumeAt accepts this
                // call site, in which case it carries on after the call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947330u)) { return; }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33947328u, 7, true); //NOP, LDR1
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947344u); //LDR2
            ctx.R0 = 34603340u; //MOV r0,#11c0000(PC=0205fe30)
            Memory.Write32(ctx.R5, ctx.R0); //STR
            ctx.R0 = ctx.R5; //MOV r0,r5
            ctx.R0 += 134u; //ADD
            // Only the low 16 bits of R1 from entry reach offset 134. FUN_0205FED4 reads this
            // halfword back later to choose the values at +132 and +136.
            Memory.Write16(ctx.R0, (ushort)ctx.R4); //STRH
            var op1_ADD1 = ctx.R5;
            var result_ADD1 = op1_ADD1 + 0u;
            // R0 = R5 is the return value, and the flags are set from that address.
            ctx.N = (int)result_ADD1 < 0; ctx.Z = result_ADD1 == 0; ctx.C = result_ADD1 < op1_ADD1; ctx.V = ((int)((op1_ADD1 ^ result_ADD1) & (0u ^ result_ADD1)) < 0); ctx.R0 = result_ADD1; //ADDS
            //POPMD1
            uint r13_POP1 = ctx.R13;
            uint r13_offsetPOP1 = r13_POP1;
            ctx.R3 = Memory.Read32(r13_offsetPOP1); //POP {r3}
            ctx.R4 = Memory.Read32(r13_offsetPOP1 + 4); //POP {r4}
            ctx.R5 = Memory.Read32(r13_offsetPOP1 + 8); //POP {r5}
            var POP_LR = Memory.Read32(r13_offsetPOP1 + 12); //POP {LR}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_offsetPOP1, 4, false);
            // SP moves past the four saved words, 16 bytes, back to its value at entry.
            ctx.R13 = r13_POP1 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(POP_LR, (POP_LR & 1) != 0); //BX
            // A popped address equal to the entry link is a plain return. Any other address is
            // treated as a jump.
            if ((POP_LR & 0xFFFFFFFEu) != entry_LR) // EXIT
            {
                // Unsigned wrap makes this a range test. Only 33947322 through 33947347 give a
                // difference below 26, and an address before the start wraps to a huge value.
                if ((POP_LR & 0xFFFFFFFEu) - 33947322u < 26u) // back into this region
                {
                    throw Recomp.JumpError("FUN_0205FEB8", 33947342u, POP_LR);
                }
                // The current R14 is kept so that TailJump can continue with it after IndirectJump
                // has run the target.
                var nextLR = ctx.R14;
                Recomp.IndirectJump(ctx, POP_LR);
                Recomp.TailJump(ctx, nextLR, entry_LR);
            }
            // CPSR bit 5 is the Thumb bit. It is taken from bit 0 of the return address to match
            // the state the BX returns in.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (POP_LR & 0x00000001) << 5, 0xFF); //BX
            return;
        }
        /// <summary>
        /// Takes the structure in R0, a table index in R1, a word for +144 in R2, a value for +142
        /// in R3, and a stack word that is passed on to FUN_0205FF88. It returns the structure in
        /// R0.
        /// </summary>
        public static void FUN_0205FED4(RecompContext ctx)
        {
            Recomp.NoteEntry(33947348u);
            uint entry_LR = ctx.R14 & 0xFFFFFFFEu;
            // Three keys are return addresses of calls, resuming at L0, L1 and L5. The other three
            // are the branch targets L2, L3 and L4. A match jumps past all earlier code, including
            // the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33947364u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(33947384u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(33947410u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(33947446u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(33947464u))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(33947500u))
                {
                    goto L5;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33947328u, 6, true) + CPUTiming.FetchCycles(33947360u, 2, true); //PUSHMD1
            Recomp.NoteBlock(ctx, 33947348u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33947348u);
            }
            // Six registers take 24 bytes and 56 bytes of locals follow, so the stack pointer at
            // entry is R13+80 for the rest of the body.
            uint r13_PUSH4 = ctx.R13;
            uint r13_offsetPUSH4 = r13_PUSH4 - 24;
            Memory.Write32(r13_offsetPUSH4, ctx.R3); //PUSH {r3}
            Memory.Write32(r13_offsetPUSH4 + 4, ctx.R4); //PUSH {r4}
            Memory.Write32(r13_offsetPUSH4 + 8, ctx.R5); //PUSH {r5}
            Memory.Write32(r13_offsetPUSH4 + 12, ctx.R6); //PUSH {r6}
            Memory.Write32(r13_offsetPUSH4 + 16, ctx.R7); //PUSH {r7}
            Memory.Write32(r13_offsetPUSH4 + 20, ctx.R14); //PUSH {LR}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_offsetPUSH4, 6, true); //PUSHMD2
            ctx.R13 = r13_PUSH4 - 24;
            ctx.R13 -= 56u; //SUB
            ctx.R5 = ctx.R0; //MOV r5,r0
            ctx.R6 = ctx.R1; //MOV r6,r1
            var op1_SUB1 = ctx.R2;
            var result_SUB1 = op1_SUB1 + 0u;
            ctx.N = (int)result_SUB1 < 0; ctx.Z = result_SUB1 == 0; ctx.C = result_SUB1 < op1_SUB1; ctx.V = ((int)((op1_SUB1 ^ result_SUB1) & (0u ^ result_SUB1)) < 0); //SUBS
            ctx.R7 = result_SUB1; //MOV r7,r2
            // R3 is kept at the bottom of the local area and read back at L4 for offset 142.
            Memory.Write32(ctx.R13, ctx.R3); //STR
            Scheduler.Cycles += CPUTiming.JumpCycles(33947320u, true); //BL
            // FUN_0205FEB8 receives the same R0 and R1, so it writes the halfword at +134 and a
            // header word that this routine overwrites after L0.
            ctx.R14 = 33947365u; Recomp.PushActiveCall(33947364u); Funcs.FUN_0205FEB8(ctx); Recomp.PopActiveCall(); //BL
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947364u)) { return; }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33947360u, 10, true); //MOVS, LDR5
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947508u); //LDR8
            ctx.R0 = 34603272u; //LDR r0,[PC+16]=#11c0000(PC=0205fe30)
            var op1_ADD1 = ctx.R6;
            var result_ADD1 = op1_ADD1 + 0u;
            // R4 = R6, the index. Only C and V change here, and the MULS below sets N and Z.
            ctx.C = result_ADD1 < op1_ADD1; ctx.V = ((int)((op1_ADD1 ^ result_ADD1) & (0u ^ result_ADD1)) < 0); ctx.R4 = result_ADD1; //ADDS
            Memory.Write32(ctx.R5, ctx.R0); //STR
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947512u); //LDR6
            ctx.R0 = 598u; //MOV r0,#256(PC=0205fe50)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947516u); //LDR7
            ctx.R1 = 35265440u; //LDR r1,[PC+488]=#213a5e0(PC=0205fe5c)
            var op1_MUL1 = ctx.R0;
            var op2_MUL1 = ctx.R4;
            // The index is scaled by 598; for example, index 2 gives offset 1196. The same offset
            // is used later for the byte table at 35265447.
            uint result_MUL1 = op1_MUL1 * op2_MUL1;
            ctx.R4 = result_MUL1; //MULS
            ctx.N = (int)result_MUL1 < 0; ctx.Z = result_MUL1 == 0; //MULS
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R4); //LDRH
            // FUN_0205B030 gets a pointer 4 bytes into the local area in R0 and the halfword from
            // the first table in R1.
            ctx.R0 = ctx.R13; //MOV r0,r13
            ctx.R0 += 4u; //ADD
            Scheduler.Cycles += CPUTiming.JumpCycles(33927216u, true); //BL
            ctx.R14 = 33947385u; Recomp.PushActiveCall(33947384u); Funcs.FUN_0205B030(ctx); Recomp.PopActiveCall(); //BL
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947384u)) { return; }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33947360u, 4, true) + CPUTiming.FetchCycles(33947392u, 8, true); //MOV, LDRB1
            ctx.R0 = ctx.R13; //MOV r0,r13
            ctx.R0 += 36u; //ADD
            // SP+36+18 is SP+54, which is 50 bytes past the buffer address given to FUN_0205B030.
            // That byte is stored at +132 as a halfword.
            ctx.R1 = Memory.Read8(ctx.R0 + 18u); //LDRB r1,[r0,#18]
            ctx.R0 = ctx.R5; //MOV r0,r5
            ctx.R0 += 132u; //ADD
            Memory.Write16(ctx.R0, (ushort)ctx.R1); //STRH
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947520u); //LDR9
            ctx.R0 = 35265447u; //LDR r0,[PC+472]=#213a5e7(PC=0205fe88)
            ctx.R1 = Memory.Read8(ctx.R0 + ctx.R4); //LDRB r1,[r0,r4]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947524u); //LDR10
            ctx.R0 = 34601228u; //LDR r0,[PC+432]=#117c9ec(PC=0205fe90)
            // R2 and R0 both load the word 16 bytes past 34601228. R2 keeps it only if the branch
            // is taken.
            ctx.R2 = Loads.Word(ctx.R0 + 16); //LDR r2,[r0,#16]
            ctx.R0 = Loads.Word(ctx.R0 + 16); //LDR r0,[r0,#16]
            var op1_CMP = ctx.R0;
            var op2_CMP = ctx.R1;
            var result_CMP = op1_CMP - op2_CMP;
            ctx.N = (int)result_CMP < 0; ctx.Z = result_CMP == 0; ctx.V = ((int)((op1_CMP ^ op2_CMP) & (op1_CMP ^ result_CMP)) < 0); //CMP
            // This is the signed greater-than test, so +136 gets the larger of the global word and
            // the table byte. Word 3 with byte 5 stores 5, and word 7 with byte 5 stores 7.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33947410u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33947392u, 1, true); //BEQ
                ctx.R2 = ctx.R1; //MOV r2,r1
            }
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33947392u, 7, true) + CPUTiming.FetchCycles(33947424u, 1, true); //NOP, STRB1
            ctx.R0 = ctx.R5; //MOV r0,r5
            ctx.R0 += 136u; //ADD
            Memory.Write8(ctx.R0, (byte)ctx.R2); //STRB
            ctx.R0 = ctx.R5; //MOV r0,r5
            ctx.R0 += 134u; //ADD
            ctx.R0 = Loads.Halfword(ctx.R0); //LDRH
            var op1_CMP_3 = ctx.R0;
            var op2_CMP_3 = 12u;
            // Only C matters for the unsigned lower-than branch, so values below 12 go straight to
            // L3.
            ctx.C = op1_CMP_3 >= op2_CMP_3; //CMP
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33947446u, true); //BCC
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33947424u, 2, true); //CMP, BEQ
                var op1_CMP_6 = ctx.R0;
                var op2_CMP_6 = 14u;
                var result_CMP_6 = op1_CMP_6 - op2_CMP_6;
                ctx.Z = result_CMP_6 == 0; ctx.C = op1_CMP_6 >= op2_CMP_6; //CMP
                // C set with Z clear means above 14, so only 12, 13 and 14 fall through. For
                // example, 13 sets +132 to 4 and +136 to 1.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33947446u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33947424u, 8, true); //MOV
                    ctx.R0 = ctx.R5; //MOV r0,r5
                    ctx.R1 = 4u; //MOV r1,#4
                    ctx.R0 += 132u; //ADD
                    Memory.Write16(ctx.R0, (ushort)ctx.R1); //STRH
                    ctx.R0 = ctx.R5; //MOV r0,r5
                    ctx.R1 = 1u; //MOV r1,#1
                    ctx.R0 += 136u; //ADD
                    Memory.Write8(ctx.R0, (byte)ctx.R1); //STRB
                }
            }
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33947424u, 5, true); //LDRH
            ctx.R0 = ctx.R5; //MOV r0,r5
            ctx.R0 += 134u; //ADD
            ctx.R0 = Loads.Halfword(ctx.R0); //LDRH
            var op1_SUB2 = ctx.R0;
            var op2_SUB2 = 6u;
            var result_SUB2 = op1_SUB2 - op2_SUB2;
            // Only a value of exactly 6 falls through, and it sets +132 to 10, replacing the value
            // written after FUN_0205B030.
            ctx.Z = result_SUB2 == 0; //SUBS
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33947464u, true); //BEQ
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33947456u, 4, true); //MOV, STRH1
                ctx.R0 = ctx.R5; //MOV r0,r5
                ctx.R1 = 10u; //MOV r1,#10
                ctx.R0 += 132u; //ADD
                Memory.Write16(ctx.R0, (ushort)ctx.R1); //STRH
            }
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33947456u, 12, true) + CPUTiming.FetchCycles(33947488u, 6, true); //MOV1, MOV2, MOVS , STRH2
            ctx.R1 = ctx.R5; //MOV r1,r5
            // R0 = 0 is used for both halfwords cleared in this block, at +140 and +138.
            ctx.R0 = 0u; //MOVS r0,#0
            ctx.R1 += 140u; //ADD
            Memory.Write16(ctx.R1, (ushort)ctx.R0); //STRH
            ctx.R1 = ctx.R5; //MOV r1,r5
            ctx.R1 += 144u; //ADD
            Memory.Write32(ctx.R1, ctx.R7); //STR
            ctx.R2 = ctx.R5; //MOV r2,r5
            // [R13] holds the R3 saved before the first call, and its low 16 bits go to +142.
            ctx.R1 = Loads.Word(ctx.R13); //LDR r1,[r13]
            ctx.R2 += 142u; //ADD
            Memory.Write16(ctx.R2, (ushort)ctx.R1); //STRH
            ctx.R1 = ctx.R5; //MOV r1,r5
            ctx.R1 += 138u; //ADD
            Memory.Write16(ctx.R1, (ushort)ctx.R0); //STRH
            // R13+80 is the stack pointer at entry (56 local bytes plus 24 saved). Under the ARM
            // calling convention a fifth argument sits there, and it becomes R1 for FUN_0205FF88.
            ctx.R1 = Loads.Word(ctx.R13 + 80u); //LDR r1,[r13,#80]
            var op1_ADD2 = ctx.R5;
            var result_ADD2 = op1_ADD2 + 0u;
            // R0 = R5 passes the structure to FUN_0205FF88, and R2 still holds R5+142.
            ctx.N = (int)result_ADD2 < 0; ctx.Z = result_ADD2 == 0; ctx.C = result_ADD2 < op1_ADD2; ctx.V = ((int)((op1_ADD2 ^ result_ADD2) & (0u ^ result_ADD2)) < 0); ctx.R0 = result_ADD2; //ADDS
            Scheduler.Cycles += CPUTiming.JumpCycles(33947528u, true); //BL
            ctx.R14 = 33947501u; Recomp.PushActiveCall(33947500u); Funcs.FUN_0205FF88(ctx); Recomp.PopActiveCall(); //BL
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947500u)) { return; }
        L5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33947488u, 3, true); //NOP, ADDS
            var op1_ADD3 = ctx.R5;
            var result_ADD3 = op1_ADD3 + 0u;
            // The structure address is returned in R0, whatever FUN_0205FF88 left there.
            ctx.N = (int)result_ADD3 < 0; ctx.Z = result_ADD3 == 0; ctx.C = result_ADD3 < op1_ADD3; ctx.V = ((int)((op1_ADD3 ^ result_ADD3) & (0u ^ result_ADD3)) < 0); ctx.R0 = result_ADD3; //ADDS
            // Releasing the 56-byte local area first puts R13 on the saved registers for the pops.
            ctx.R13 += 56u; //ADD
            //POPMD1
            uint r13_POP1 = ctx.R13;
            uint r13_offsetPOP1 = r13_POP1;
            ctx.R3 = Memory.Read32(r13_offsetPOP1); //POP {r3}
            ctx.R4 = Memory.Read32(r13_offsetPOP1 + 4); //POP {r4}
            ctx.R5 = Memory.Read32(r13_offsetPOP1 + 8); //POP {r5}
            ctx.R6 = Memory.Read32(r13_offsetPOP1 + 12); //POP {r6}
            ctx.R7 = Memory.Read32(r13_offsetPOP1 + 16); //POP {r7}
            var POP_LR = Memory.Read32(r13_offsetPOP1 + 20); //POP {LR}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_offsetPOP1, 6, false);
            ctx.R13 = r13_POP1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(POP_LR, (POP_LR & 1) != 0); //BX
            if ((POP_LR & 0xFFFFFFFEu) != entry_LR) // EXIT
            {
                // A popped address that lands on one of the three branch targets continues at its
                // label instead of leaving.
                switch (POP_LR & 0xFFFFFFFEu)
                {
                    case 33947410: goto L2;
                    case 33947446: goto L3;
                    case 33947464: goto L4;
                }
                // Any other address from 33947350 through 33947527 has no label and raises a jump
                // error. The unsigned subtraction makes every lower address fail this test.
                if ((POP_LR & 0xFFFFFFFEu) - 33947350u < 178u) // back into this region
                {
                    throw Recomp.JumpError("FUN_0205FED4", 33947504u, POP_LR);
                }
                var nextLR = ctx.R14;
                Recomp.IndirectJump(ctx, POP_LR);
                Recomp.TailJump(ctx, nextLR, entry_LR);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (POP_LR & 0x00000001) << 5, 0xFF); //BX
            return;
        }
    }
}
