/*
 * Searches a 16-entry table of 12-byte records starting at 0x0227E25C for the first record whose
 * word at offset 8 equals the value passed in R0. On a match it runs a fixed series of calls,
 * zeroes three halfword fields of that record, calls a function found through that record's word,
 * and clears bit 1 of a halfword at the address that word holds. Each emulated instruction updates
 * the RecompContext registers and flags, adds its cost to Scheduler.Cycles, and services due
 * events at block starts. Every BL is wrapped in PushActiveCall/PopActiveCall and followed by an
 * unwinding check. The VeryEarlyEntry labels let the resume table at entry, or a popped return
 * address, re-enter the body at those points. The frame holds 20 bytes of saved R4-R7/LR plus 20
 * bytes of locals, released by the shared POP epilogue.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the search key in R0 and the caller's return address in R14, and works only
        /// through ctx registers and emulated memory.
        /// </summary>
        public static void FUN_020DAC5C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020DAC5C);
            
            // Return address with bit 0 cleared; the epilogue compares the popped PC against it to
            // tell a normal return from a jump elsewhere.
            uint ret = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, the prologue is skipped and control jumps straight to the
            // label for the matching address. These addresses are the return point after each call
            // plus the loop body, increment, bound-check and epilogue targets. The stack frame is
            // therefore expected to be in place already.
            if(Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020DAC68))
                    goto VeryEarlyEntry35;
                if (Recomp.TakePendingResume(0x020DAC8E))
                    goto VeryEarlyEntry36;
                if (Recomp.TakePendingResume(0x020DAC94))
                    goto VeryEarlyEntry37;
                if (Recomp.TakePendingResume(0x020DAC9A))
                    goto VeryEarlyEntry38;
                if (Recomp.TakePendingResume(0x020DACA2))
                    goto VeryEarlyEntry39;
                if (Recomp.TakePendingResume(0x020DACB6))
                    goto VeryEarlyEntry40;
                if (Recomp.TakePendingResume(0x020DACC0))
                    goto VeryEarlyEntry41;
                if (Recomp.TakePendingResume(0x020DACC6))
                    goto VeryEarlyEntry42;
                if (Recomp.TakePendingResume(0x020DACCE))
                    goto VeryEarlyEntry43;
                if (Recomp.TakePendingResume(0x020DACD8))
                    goto VeryEarlyEntry44;
                if (Recomp.TakePendingResume(0x020DACE4))
                    goto VeryEarlyEntry45;
                if (Recomp.TakePendingResume(0x020DAD04))
                    goto VeryEarlyEntry46;
                if (Recomp.TakePendingResume(0x020DAD10))
                    goto VeryEarlyEntry47;
                if (Recomp.TakePendingResume(0x020DAD1A))
                    goto VeryEarlyEntry48;
                if (Recomp.TakePendingResume(0x020DAD1C))
                    goto VeryEarlyEntry49;
                if (Recomp.TakePendingResume(0x020DAD20))
                    goto VeryEarlyEntry50;
            }
            // Charges the fetch cost of the prologue instructions before any of them run, so the
            // event check below sees the updated count.
            Scheduler.Cycles += FetchCycles(0x020DAC40, 2, true) + FetchCycles(0x020DAC60, 4, true);
            Recomp.NoteBlock(ctx, 0x020DAC5C);
            // Pending scheduler events are serviced at each block entry once the cycle counter
            // reaches the next event time.
            if(Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020DAC5C);
            // other_3::PUSH
            // Regs: <RegList R4-R7, LR>, // Bits: 5, // (2+1n)S
            uint oldR13 = ctx.R13;
            
            // PUSH stores R4, R5, R6, R7 and LR at ascending addresses below the current SP,
            // matching the order the epilogue reads them back.
            uint addr = ctx.R13 - 0x14;
            
            Write32(addr,  ctx.R4);
            Write32(addr + (uint)0x4,  ctx.R5);
            Write32(addr + (uint)0x8,  ctx.R6);
            Write32(addr + (uint)0xC,  ctx.R7);
            Write32(addr + (uint)0x10,  ctx.R14);
            
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);

            // SP is moved only after all five writes, so every store uses the pre-push base; the
            // SUB below then reserves 20 more bytes of locals.
            ctx.R13 = oldR13 - 0x14;
            
            // logic_immediate::SUB
            // Rd: r13, 
            // Rn_writeback: r13, 
            // Imm: 0x14, 
            ctx.R13 = ctx.R13 - 0x14;
            
            // logic_immediate::MOV
            // Rd: r4, 
            // Imm: 0x0, 
            ctx.R4 = 0x0;
            
            // other_3::LDRPC
            // Rd: r3, 
            Scheduler.Cycles += ReadWordCycles(0x020DAD24);
            // R3 is the table base and R1 the 12-byte stride. With the +0x2C offset at the
            // compare, entry i's key word is at 0x0227E264 + 12*i, which is offset 8 of the record
            // at 0x0227E25C + 12*i. R4 counts i from 0.
            ctx.R3 = 0x0227E238;
            ctx.R1 = 0xC;
            
            // control_flow::B
            Scheduler.Cycles += JumpCycles(0x020DAD1C, true);
            // Enters the loop at the bound check, so with R4 = 0 the body runs for i = 0 first.
            goto VeryEarlyEntry49;
            // Loop body. R1 is still 12 here because the no-match path back to this label never
            // changes it.
            VeryEarlyEntry35:
            
            Scheduler.Cycles += FetchCycles(0x020DAC60, 6, true);
            Recomp.NoteBlock(ctx, 0x020DAC68);
            if(Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020DAC68);
            
            // logic_immediate::MOV
            // Rd: r5, 
            // Rm: r4, 
            ctx.R5 = ctx.R4;
            
            // memory_5::MUL
            // Rd: r5, Rn: r1, Rs: r5, 
            uint val = ctx.R1 * ctx.R5;
            // R5 = i * 12 is the record offset, e.g. i = 3 gives 36. It stays in R5 for the later
            // record writes.
            ctx.R5 = val;
            
            // logic_3::ADD
            // Rd: r2, Rn: r3, toAdd: r5, 
            ctx.R2 = ctx.R3 + ctx.R5;
            
            // memory_immediate::ldrw
            // Rd: r2, Base: r2, Offset: 2C, 
            ctx.R2 = Word(ctx.R2 + 0x2C);
            
            // logic_2::CMP
            // Rn: r2, Rm: r0, 
            uint temp3 = ctx.R2 - ctx.R0;
            // Only Z is produced because the BNE below is the only reader.
            ctx.Z = temp3 == 0x0;
            
            // control_flow::BNE
            if(!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020DAD1A, true);
                // Key mismatch: go increment R4 and test the bound.
                goto VeryEarlyEntry48;
            }
            
            // other_3::LDRPC
            // Rd: r0, r6, 
            Scheduler.Cycles += FetchCycles(0x020DAC60, 6, true) + FetchCycles(0x020DAC80, 1, true);
            Scheduler.Cycles += ReadWordCycles(0x020DAD28);
            // Match found. 0x0227E262 + R5 is the halfword at offset 6 of the matched record; it
            // is loaded into R4 and also saved in the local slot at SP+0x10.
            ctx.R0 = 0x0227E262;
            Scheduler.Cycles += ReadWordCycles(0x020DAD2C);
            // R6 points at a global block whose word at +0x24 decides whether the three-call
            // sequence below runs.
            ctx.R6 = 0x0219E578;
            
            // memory_immediate::LDRHW
            // Rd: r4, Base: r0, Offset: r5, 
            ctx.R4 = Halfword(ctx.R0 + ctx.R5);
            
            // memory_immediate::strw
            // Rd: r4, Base: r13, Offset: 10, 
            Write32(ctx.R13 + 0x10,  ctx.R4);
            
            // memory_immediate::ldrw
            // Rd: r0, Base: r6, Offset: 24, 
            ctx.R0 = Word(ctx.R6 + 0x24);
            
            // logic_2::CMP
            // Rn: r0, Rm: #0x0, 
            uint temp8 = ctx.R0;
            uint temp9 = 0x0;
            uint temp10 = temp8 - temp9;
            // Only N and V are needed for BGE. Subtracting zero cannot overflow, so a non-negative
            // word at +0x24 jumps ahead and a negative one falls through.
            ctx.N = ((int)(temp10)) < 0;
            ctx.V = ((int)((temp8 ^ temp9) & (temp8 ^ temp10))) < 0;
            
            // control_flow::BGE
            if(ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x020DACA2, true);
                goto VeryEarlyEntry39;
            }
            
            // other_3::LDRPC
            // Rd: r7, 
            Scheduler.Cycles += FetchCycles(0x020DAC80, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x020DAD30);
            // R7 holds 0x0219E4FC, passed as R0 to the next calls. R1 comes from the word at +0x28
            // of the 0x0219E578 block, and R2 is 0.
            ctx.R7 = 0x0219E4FC;
            
            // memory_immediate::ldrw
            // Rd: r1, Base: r6, Offset: 28, 
            ctx.R1 = Word(ctx.R6 + 0x28);
            
            // logic_3::ADD
            // Rd: r0, Rn: r7, toAdd: #0x0, 
            uint temp13 = ctx.R7;
            uint temp14 = 0x0;
            uint temp15 = temp13 + temp14;
            ctx.C = temp15 < temp13;
            ctx.V = ((int)((temp13 ^ temp15) & (temp14 ^ temp15))) < 0;
            ctx.R0 = temp15;
            
            // logic_immediate::MOV
            // Rd: r2, 
            // Imm: 0x0, 
            uint temp18 = 0x0;
            ctx.N = ((int)(temp18)) < 0;
            ctx.Z = temp18 == 0x0;
            ctx.R2 = temp18;
            
            // branch::BL
            // addr: FUN_0202D894, 
            // LR: 0x020DAC8F, 
            Scheduler.Cycles += JumpCycles(0x0202D894, true);
            // LR is written with bit 0 set as a Thumb return address, while the active-call record
            // uses the even return point that matches the resume label after the call.
            ctx.R14 = 0x020DAC8F;
            Recomp.PushActiveCall(0x020DAC8E);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept this return point, the
            // method returns at once without popping its frame; otherwise execution carries on at
            // the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAC8E))
                return;
            // Resume point after FUN_0202D894; R0 is reloaded from R7 for FUN_0202E0AC.
            VeryEarlyEntry36:
            
            Scheduler.Cycles += FetchCycles(0x020DAC80, 3, true);
            
            // logic_3::ADD
            // Rd: r0, Rn: r7, toAdd: #0x0, 
            uint temp21 = ctx.R7;
            uint temp22 = 0x0;
            uint temp23 = temp21 + temp22;
            ctx.N = ((int)(temp23)) < 0;
            ctx.Z = temp23 == 0x0;
            ctx.C = temp23 < temp21;
            ctx.V = ((int)((temp21 ^ temp23) & (temp22 ^ temp23))) < 0;
            ctx.R0 = temp23;
            
            // branch::BL
            // addr: FUN_0202E0AC, 
            // LR: 0x020DAC95, 
            Scheduler.Cycles += JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x020DAC95;
            Recomp.PushActiveCall(0x020DAC94);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAC94))
                return;
            // Resume point after FUN_0202E0AC; FUN_020187F4 gets whatever R0 that call left, with
            // R1 = 12.
            VeryEarlyEntry37:
            
            Scheduler.Cycles += FetchCycles(0x020DAC80, 3, true);
            
            // logic_immediate::MOV
            // Rd: r1, 
            // Imm: 0xC, 
            uint temp27 = 0xC;
            ctx.N = ((int)(temp27)) < 0;
            ctx.Z = temp27 == 0x0;
            ctx.R1 = temp27;
            
            // branch::BL
            // addr: FUN_020187F4, 
            // LR: 0x020DAC9B, 
            Scheduler.Cycles += JumpCycles(0x020187F4, false);
            ctx.R14 = 0x020DAC9B;
            Recomp.PushActiveCall(0x020DAC9A);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAC9A))
                return;
            // Resume point after FUN_020187F4. Its R0 is written to +0x24 of the 0x0219E578 block,
            // and FUN_0202E0AC is then called again with R7.
            VeryEarlyEntry38:
            
            Scheduler.Cycles += FetchCycles(0x020DAC80, 3, true) + FetchCycles(0x020DACA0, 1, true);
            
            // memory_immediate::strw
            // Rd: r0, Base: r6, Offset: 24, 
            Write32(ctx.R6 + 0x24,  ctx.R0);
            
            // logic_3::ADD
            // Rd: r0, Rn: r7, toAdd: #0x0, 
            uint temp32 = ctx.R7;
            uint temp33 = 0x0;
            uint temp34 = temp32 + temp33;
            ctx.N = ((int)(temp34)) < 0;
            ctx.Z = temp34 == 0x0;
            ctx.C = temp34 < temp32;
            ctx.V = ((int)((temp32 ^ temp34) & (temp33 ^ temp34))) < 0;
            ctx.R0 = temp34;
            
            // branch::BL
            // addr: FUN_0202E0AC, 
            // LR: 0x020DACA3, 
            Scheduler.Cycles += JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x020DACA3;
            Recomp.PushActiveCall(0x020DACA2);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DACA2))
                return;
            // Reached directly when the word at +0x24 was non-negative, or after the three-call
            // sequence; that word is re-read here because the sequence may have rewritten it.
            VeryEarlyEntry39:
            
            // other_3::LDRPC
            // Rd: r0, 
            Scheduler.Cycles += FetchCycles(0x020DACA0, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x020DAD2C);
            ctx.R0 = 0x0219E578;
            
            // memory_immediate::ldrw
            // Rd: r0, Base: r0, Offset: 24, 
            ctx.R0 = Word(ctx.R0 + 0x24);
            
            // logic_2::CMP
            // Rn: r4, Rm: r0, 
            uint temp37 = ctx.R4;
            uint temp38 = ctx.R0;
            uint temp39 = temp37 - temp38;
            ctx.N = ((int)(temp39)) < 0;
            ctx.Z = temp39 == 0x0;
            // C is set when no borrow occurs; BGE below uses only N and V, giving a signed
            // comparison of R4 against the word.
            ctx.C = temp37 >= temp38;
            ctx.V = ((int)((temp37 ^ temp38) & (temp37 ^ temp39))) < 0;
            
            // control_flow::BGE
            if(ctx.N == ctx.V)
            {
                // When R4 is not below the word at +0x24, the FUN_0202E128 and FUN_0202E19C calls
                // are skipped.
                Scheduler.Cycles += JumpCycles(0x020DACC0, true);
                goto VeryEarlyEntry41;
            }
            
            // other_3::LDRPC
            // Rd: r6, 
            Scheduler.Cycles += FetchCycles(0x020DACA0, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x020DAD30);
            ctx.R6 = 0x0219E4FC;
            
            // logic_immediate::MOV
            // Rd: r1, 
            // Imm: 0xC, 
            ctx.R1 = 0xC;
            
            // logic_3::ADD
            // Rd: r0, Rn: r6, toAdd: #0x0, 
            uint temp42 = ctx.R6;
            uint temp43 = 0x0;
            uint temp44 = temp42 + temp43;
            ctx.C = temp44 < temp42;
            ctx.V = ((int)((temp42 ^ temp44) & (temp43 ^ temp44))) < 0;
            ctx.R0 = temp44;
            
            // memory_5::MUL
            // Rd: r1, Rn: r4, Rs: r1, 
            uint val0 = ctx.R4 * ctx.R1;
            // R1 = R4 * 12, e.g. R4 = 5 gives 60, passed with R0 = 0x0219E4FC.
            ctx.R1 = val0;
            ctx.N = ((int)(val0)) < 0;
            ctx.Z = val0 == 0x0;
            
            // branch::BL
            // addr: FUN_0202E128, 
            // LR: 0x020DACB7, 
            Scheduler.Cycles += JumpCycles(0x0202E128, true);
            ctx.R14 = 0x020DACB7;
            Recomp.PushActiveCall(0x020DACB6);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DACB6))
                return;
            // Resume point after FUN_0202E128. FUN_0202E19C is called with R0 = 0x0219E4FC, R1 =
            // SP+4 and R2 = 12; those 12 bytes span SP+4 through SP+0xF, just below the slot at
            // SP+0x10.
            VeryEarlyEntry40:
            
            Scheduler.Cycles += FetchCycles(0x020DACA0, 5, true);
            
            // logic_3::ADD
            // Rd: r0, Rn: r6, toAdd: #0x0, 
            uint temp50 = ctx.R6;
            uint temp51 = 0x0;
            uint temp52 = temp50 + temp51;
            ctx.C = temp52 < temp50;
            ctx.V = ((int)((temp50 ^ temp52) & (temp51 ^ temp52))) < 0;
            ctx.R0 = temp52;
            
            // memory_2::other::ADD
            // Rd: r1, Rn: r13, toAdd: 0x4, 
            ctx.R1 = ctx.R13 + 0x4;
            
            // logic_immediate::MOV
            // Rd: r2, 
            // Imm: 0xC, 
            uint temp55 = 0xC;
            ctx.N = ((int)(temp55)) < 0;
            ctx.Z = temp55 == 0x0;
            ctx.R2 = temp55;
            
            // branch::BL
            // addr: FUN_0202E19C, 
            // LR: 0x020DACC1, 
            Scheduler.Cycles += JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x020DACC1;
            Recomp.PushActiveCall(0x020DACC0);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DACC0))
                return;
            // Both paths from the +0x24 test meet here; FUN_020750A0 receives the address SP+4.
            VeryEarlyEntry41:
            
            Scheduler.Cycles += FetchCycles(0x020DACC0, 3, true);
            
            // memory_2::other::ADD
            // Rd: r0, Rn: r13, toAdd: 0x4, 
            ctx.R0 = ctx.R13 + 0x4;
            
            // branch::BL
            // addr: FUN_020750A0, 
            // LR: 0x020DACC7, 
            Scheduler.Cycles += JumpCycles(0x020750A0, true);
            ctx.R14 = 0x020DACC7;
            Recomp.PushActiveCall(0x020DACC6);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DACC6))
                return;
            VeryEarlyEntry42:
            
            Scheduler.Cycles += FetchCycles(0x020DACC0, 4, true);
            
            // logic_3::ADD
            // Rd: r1, Rn: r0, toAdd: #0x0, 
            uint temp58 = ctx.R0;
            uint temp59 = 0x0;
            uint temp60 = temp58 + temp59;
            ctx.C = temp60 < temp58;
            ctx.V = ((int)((temp58 ^ temp60) & (temp59 ^ temp60))) < 0;
            // The R0 returned by FUN_020750A0 becomes R1, with R0 = 10, for FUN_02025A28.
            ctx.R1 = temp60;
            
            // logic_immediate::MOV
            // Rd: r0, 
            // Imm: 0xA, 
            uint temp63 = 0xA;
            ctx.N = ((int)(temp63)) < 0;
            ctx.Z = temp63 == 0x0;
            ctx.R0 = temp63;
            
            // branch::BL
            // addr: FUN_02025A28, 
            // LR: 0x020DACCF, 
            Scheduler.Cycles += JumpCycles(0x02025A28, true);
            ctx.R14 = 0x020DACCF;
            Recomp.PushActiveCall(0x020DACCE);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DACCE))
                return;
            VeryEarlyEntry43:
            
            // other_3::LDRPC
            // Rd: r1, 
            Scheduler.Cycles += FetchCycles(0x020DACC0, 5, true);
            Scheduler.Cycles += ReadWordCycles(0x020DAD34);
            // FUN_0205CEA8 gets R0 = 0 and this literal in R1.
            ctx.R1 = 0x16D;
            
            // logic_immediate::MOV
            // Rd: r0, 
            // Imm: 0x0, 
            ctx.R0 = 0x0;
            
            // logic_immediate::MOV
            // Rd: r6, 
            // Imm: 0x0, 
            uint temp67 = 0x0;
            ctx.N = ((int)(temp67)) < 0;
            ctx.Z = temp67 == 0x0;
            // R6 is set to zero here. The record writes after the next calls store R6, and it also
            // serves as the R1 and R2 arguments there.
            ctx.R6 = temp67;
            
            // branch::BL
            // addr: FUN_0205CEA8, 
            // LR: 0x020DACD9, 
            Scheduler.Cycles += JumpCycles(0x0205CEA8, true);
            ctx.R14 = 0x020DACD9;
            Recomp.PushActiveCall(0x020DACD8);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DACD8))
                return;
            VeryEarlyEntry44:
            
            Scheduler.Cycles += FetchCycles(0x020DACC0, 4, true) + FetchCycles(0x020DACE0, 2, true);
            
            // logic_3::ADD
            // Rd: r0, Rn: r4, toAdd: #0x0, 
            uint temp70 = ctx.R4;
            uint temp71 = 0x0;
            uint temp72 = temp70 + temp71;
            ctx.C = temp72 < temp70;
            ctx.V = ((int)((temp70 ^ temp72) & (temp71 ^ temp72))) < 0;
            // R0 is taken from R4, which this method last set to the matched record's offset-6
            // halfword, for FUN_020856F8 with R1 = R2 = 1.
            ctx.R0 = temp72;
            
            // logic_immediate::MOV
            // Rd: r1, 
            // Imm: 0x1, 
            ctx.R1 = 0x1;
            
            // logic_immediate::MOV
            // Rd: r4, 
            // Imm: 0x1, 
            ctx.R4 = 0x1;
            
            // logic_immediate::MOV
            // Rd: r2, 
            // Imm: 0x1, 
            uint temp75 = 0x1;
            // R4 is set to 1 so the next block can form -1 from it.
            ctx.N = ((int)(temp75)) < 0;
            ctx.Z = temp75 == 0x0;
            ctx.R2 = temp75;
            
            // branch::BL
            // addr: FUN_020856F8, 
            // LR: 0x020DACE5, 
            Scheduler.Cycles += JumpCycles(0x020856F8, true);
            ctx.R14 = 0x020DACE5;
            Recomp.PushActiveCall(0x020DACE4);
            Funcs.FUN_020856F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DACE4))
                return;
            // Resume point after FUN_020856F8. R1 = 1 - 2 wraps to 0xFFFFFFFF, so the compare
            // tests whether the call returned -1.
            VeryEarlyEntry45:
            
            Scheduler.Cycles += FetchCycles(0x020DACE0, 3, true);
            
            // logic_immediate::SUB
            // Rd: r1, Rn: r4, Imm: 0x2, 
            ctx.R1 = ctx.R4 - 0x2;
            
            // logic_2::CMP
            // Rn: r0, Rm: r1, 
            uint temp83 = ctx.R0;
            uint temp84 = ctx.R1;
            uint temp85 = temp83 - temp84;
            ctx.N = ((int)(temp85)) < 0;
            ctx.Z = temp85 == 0x0;
            ctx.C = temp83 >= temp84;
            ctx.V = ((int)((temp83 ^ temp84) & (temp83 ^ temp85))) < 0;
            
            // control_flow::BEQ
            if(ctx.Z)
            {
                // A result of -1 skips all record writes and goes straight to the epilogue.
                Scheduler.Cycles += JumpCycles(0x020DAD20, true);
                goto VeryEarlyEntry50;
            }
            
            // other_3::LDRPC
            // Rd: r0, r3, 
            Scheduler.Cycles += FetchCycles(0x020DACE0, 11, true) + FetchCycles(0x020DAD00, 2, true);
            Scheduler.Cycles += ReadWordCycles(0x020DAD38);
            // Record base. R4 = 0x0227E25C + R5 addresses the matched record, whose halfwords at
            // +2, +0 and +4 are then set to R6.
            ctx.R0 = 0x0227E25C;
            Scheduler.Cycles += ReadWordCycles(0x020DAD3C);
            ctx.R3 = 0x020F9D8E;
            
            // logic_3::ADD
            // Rd: r4, Rn: r0, toAdd: r5, 
            ctx.R4 = ctx.R0 + ctx.R5;
            
            // memory_immediate::strhw
            // Rd: r6, Base: r4, Offset: 2, 
            Write16(ctx.R4 + 0x2,  (ushort)ctx.R6);
            
            // memory_immediate::strhw
            // Rd: r6, Base: r0, Offset: r5, 
            Write16(ctx.R0 + ctx.R5,  (ushort)ctx.R6);
            
            // other_3::LDRPC
            // Rd: r0, 
            Scheduler.Cycles += ReadWordCycles(0x020DAD40);
            // This literal is placed in the local word at SP+0 before FUN_020BEA10 is called with
            // the record's offset-8 word in R0 and R1 = R2 = 0.
            ctx.R0 = 0x020F9DA4;
            
            // memory_immediate::strhw
            // Rd: r6, Base: r4, Offset: 4, 
            Write16(ctx.R4 + 0x4,  (ushort)ctx.R6);
            
            // memory_immediate::strw
            // Rd: r0, Base: r13, Offset: 0, 
            Write32(ctx.R13,  ctx.R0);
            
            // memory_immediate::ldrw
            // Rd: r0, Base: r4, Offset: 8, 
            ctx.R0 = Word(ctx.R4 + 0x8);
            
            // logic_immediate::MOV
            // Rd: r1, 
            // Rm: r6, 
            ctx.R1 = ctx.R6;
            
            // logic_3::ADD
            // Rd: r2, Rn: r6, toAdd: #0x0, 
            uint temp95 = ctx.R6;
            uint temp96 = 0x0;
            uint temp97 = temp95 + temp96;
            ctx.N = ((int)(temp97)) < 0;
            ctx.Z = temp97 == 0x0;
            ctx.C = temp97 < temp95;
            ctx.V = ((int)((temp95 ^ temp97) & (temp96 ^ temp97))) < 0;
            ctx.R2 = temp97;
            
            // branch::BL
            // addr: FUN_020BEA10, 
            // LR: 0x020DAD05, 
            Scheduler.Cycles += JumpCycles(0x020BEA10, true);
            ctx.R14 = 0x020DAD05;
            Recomp.PushActiveCall(0x020DAD04);
            Funcs.FUN_020BEA10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAD04))
                return;
            // Resume point after FUN_020BEA10. R4 is replaced by the matched record's offset-8
            // word, and that word's target is used from here on.
            VeryEarlyEntry46:
            
            Scheduler.Cycles += FetchCycles(0x020DAD00, 6, true);
            
            // memory_immediate::ldrw
            // Rd: r4, Base: r4, Offset: 8, 
            ctx.R4 = Word(ctx.R4 + 0x8);
            
            // logic_immediate::MOV
            // Rd: r1, 
            // Rm: r6, 
            ctx.R1 = ctx.R6;
            
            // logic_3::ADD
            // Rd: r0, Rn: r4, toAdd: #0x0, 
            uint temp102 = ctx.R4;
            uint temp103 = 0x0;
            uint temp104 = temp102 + temp103;
            ctx.N = ((int)(temp104)) < 0;
            ctx.Z = temp104 == 0x0;
            ctx.C = temp104 < temp102;
            ctx.V = ((int)((temp102 ^ temp104) & (temp103 ^ temp104))) < 0;
            ctx.R0 = temp104;
            
            // memory_immediate::ldrw
            // Rd: r2, Base: r0, Offset: 0, 
            ctx.R2 = Word(ctx.R0);
            
            // memory_immediate::ldrw
            // Rd: r2, Base: r2, Offset: 10, 
            ctx.R2 = Word(ctx.R2 + 0x10);
            
            // branch::BLX
            // addr: UNDEFINED (r2), 
            // LR: 0x020DAD11, 
            uint val4 = ctx.R2;
            // R2 is read from the word at R4's target, then from offset 0x10 of that address. The
            // function found there is called with R0 = R4 and R1 = 0.
            ctx.R14 = 0x020DAD11;
            // Bit 0 of the target selects the instruction-set timing for the jump.
            Scheduler.Cycles += JumpCycles(val4, (val4 & 1) > 0);
            ctx.R14 = 0x020DAD11;
            // The target address is resolved to a recompiled function at run time and invoked
            // directly; this call is not wrapped in PushActiveCall.
            Recomp.LookupFunc(val4)(ctx);
            // The same unwinding check as after a BL, keyed to the return point after this
            // indirect call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAD10))
                return;
            // Resume point after the indirect call; the halfword at +0x24 of R4's target has bit 1
            // cleared.
            VeryEarlyEntry47:
            
            Scheduler.Cycles += FetchCycles(0x020DAD00, 5, true);
            
            // memory_immediate::ldrhw
            // Rd: r1, Base: r4, Offset: 24, 
            ctx.R1 = Halfword(ctx.R4 + 0x24);
            
            // logic_immediate::MOV
            // Rd: r0, 
            // Imm: 0x2, 
            ctx.R0 = 0x2;
            
            // logic_2::BIC
            // Rd: r1, Rn: r1, Rm: r0, 
            uint temp107 = ctx.R1 & ~ctx.R0;
            // BIC with mask 2 clears only bit 1, e.g. 0x0007 becomes 0x0005 and 0x0005 stays
            // 0x0005.
            ctx.N = ((int)(temp107)) < 0;
            ctx.Z = temp107 == 0x0;
            ctx.R1 = temp107;
            
            // memory_immediate::strhw
            // Rd: r1, Base: r4, Offset: 24, 
            Write16(ctx.R4 + 0x24,  (ushort)ctx.R1);
            
            // control_flow::B
            Scheduler.Cycles += JumpCycles(0x020DAD20, true);
            // Every path through the match body ends by jumping to the shared epilogue.
            goto VeryEarlyEntry50;
            // No-match path: advance to the next record.
            VeryEarlyEntry48:
            
            Scheduler.Cycles += FetchCycles(0x020DAD00, 1, true);
            
            // logic_immediate::ADD
            // Rd: r4, Rn: r4, Imm: 0x1, 
            ctx.R4 = ctx.R4 + 0x1;
            // Loop bound check, also used as the first entry into the loop.
            VeryEarlyEntry49:
            
            Scheduler.Cycles += FetchCycles(0x020DAD00, 2, true);
            
            // logic_2::CMP
            // Rn: r4, Rm: #0x10, 
            uint temp109 = ctx.R4;
            uint temp110 = 0x10;
            uint temp111 = temp109 - temp110;
            ctx.N = ((int)(temp111)) < 0;
            ctx.Z = temp111 == 0x0;
            ctx.C = temp109 >= temp110;
            // V is the signed-overflow bit of R4 - 16. BLT takes the loop while N differs from V:
            // R4 = 15 gives -1 with N set and loops, while R4 = 16 gives 0 and falls to the
            // epilogue with no record touched.
            ctx.V = ((int)((temp109 ^ temp110) & (temp109 ^ temp111))) < 0;
            
            // control_flow::BLT
            if(ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x020DAC68, true);
                goto VeryEarlyEntry35;
            }
            // Shared epilogue, reached after a match, after a -1 from FUN_020856F8, or after all
            // 16 records fail to match.
            VeryEarlyEntry50:
            
            // other_3::POP
            // Regs: <r4-r7, PC>, 
            uint temp113;
            // The do/while(false) block lets the default case's break leave the switch and fall
            // through to the CPSR write, like the normal return.
            do
            {
                Scheduler.Cycles += 1 + FetchCycles(0x020DAD20, 2, true);
                // Releases the 20 bytes of locals reserved after the PUSH, so SP points back at
                // the saved R4.
                ctx.R13 = ctx.R13 + 0x14;
                
                uint addr1 = ctx.R13;
                
                ctx.R4 = Read32(addr1);
                ctx.R5 = Read32(addr1 + (uint)0x4);
                ctx.R6 = Read32(addr1 + (uint)0x8);
                ctx.R7 = Read32(addr1 + (uint)0xC);
                // The saved LR is read as the new PC value, not into R14.
                temp113 = Read32(addr1 + (uint)0x10);
                
                // Sequential accesses cost less than separate ones, so the saving for the five
                // reads is subtracted.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 5, false);

                // SP moves past the five popped words, restoring the caller's stack pointer.
                ctx.R13 = addr1 + 0x14;
                Scheduler.Cycles += JumpCycles(temp113, (temp113 & 1) > 0);
                // A popped address equal to the entry return address is an ordinary return to the
                // caller.
                if((temp113 & 0xFFFFFFFE) == ret)
                {
                    goto earlyReturn25;
                }
                // A popped address that lands inside this function maps to the matching label, so
                // a modified saved PC re-enters the body there.
                switch(temp113 & ~1)
                {
                    case 0x020DAC68:
                    goto VeryEarlyEntry35;
                    case 0x020DACA2:
                    goto VeryEarlyEntry39;
                    case 0x020DACC0:
                    goto VeryEarlyEntry41;
                    case 0x020DAD10:
                    goto VeryEarlyEntry47;
                    case 0x020DAD1A:
                    goto VeryEarlyEntry48;
                    case 0x020DAD1C:
                    goto VeryEarlyEntry49;
                    case 0x020DAD20:
                    goto VeryEarlyEntry50;
                    default:
                    // Any other address inside this function's range has no label to continue at,
                    // so a jump error is thrown.
                    if((temp113 & ~0x1) >= 0x020DAC5E &&
                       (temp113 & ~0x1) < 0x020DAD44)
                        throw Recomp.JumpError("FUN_020DAC5C", 0x020DAD22, temp113);
                    // Outside addresses are dispatched through IndirectJump, then TailJump is
                    // given the R14 saved before that dispatch and the entry return address.
                    uint temp114 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp113);
                    Recomp.TailJump(ctx, temp114, ret);
                    break;
                }
            }
            while(false);
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address so the
            // caller resumes in the mode it was called from.
            earlyReturn25:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((temp113 & 0b1) << 5), 0xFF);
            return; 
        }
    }
}
